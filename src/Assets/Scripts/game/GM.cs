/*
 * Holds the shared game state in one singleton that survives scene loads, which other scripts read
 * and write through GM.instance. Each frame it advances the invincibility, bomb and sleep timers
 * that other code starts by setting them above zero. A coroutine holds the loop to Frame_rate
 * frames per second. The frame counter count is advanced by enemy_pattern.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GM : MonoBehaviour
{

    //グローバルメンバー
    public static GM instance;

    //ステージ数
    public int stage;

    //敵機体のHP
    public int enemyHP_max;
    public int enemyHP;

    //キャラの残機
    public int char_num;
    public int char_bomb;

    //グレイズ数
    public int graze;

    //経過フレーム数
    public int count;

    //フレームレート
    public float Frame_rate = 60;

    //グローバルメンバーに角度を出力
    public Quaternion e_bl_angle;

    //グローバルメンバーに特定弾速を出力
    public float e_bl_spd;

    //グローバルメンバーに全体弾速を出力
    public float e_bl_base_spd;

    //グローバルメンバーにキャラの座標を出力
    public Vector2 char_position;

    //敵機体の座標を出力
    public Vector2 enemy_position;

    //弾の数値制限用
    public int e_bl_num;

    //被弾時の無敵時間など。
    public int char_muteki_cnt;
    public int char_bomb_cnt;
    public int char_sleep;

    //第x面
    public int bl_pattern;

    public int ch_bl_num;

    //1:クリア、2:ゲームオーバー
    public int result_flag;

    //リザルト画面のスコアを最終的に格納
    public int score;

    void Awake()
    {
        // Only the first GM is kept. A later copy destroys its own object, and the resets below
        // then touch only that copy, not instance.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

        //80年代東方からのオマージュに
        stage = 80;
        count = 0;
        enemyHP = 0;
        char_num = 0;
        char_bomb = 0;
        e_bl_angle = Quaternion.identity;
        e_bl_spd = 0f;
        e_bl_num = 0;
        graze = 0;
        e_bl_base_spd = 2.0f;
        Frame_rate = 60f;
        char_muteki_cnt = 0;
        char_bomb_cnt = 0;
        char_sleep = 0;
        enemy_position = new Vector2(395, 490);
        bl_pattern = 1;
        ch_bl_num = 0;
        result_flag = 0;
        score = 0;

    }

    void Start()
    {
        //垂直同期を無効化
        QualitySettings.vSyncCount = 0;

        //通常は上書きするフレームレートを9999に
        Application.targetFrameRate = 9999;
        currentFrameTime = Time.realtimeSinceStartup;

        //常にフレームレートが一定になるように
        StartCoroutine("WaitForNextFrame");

    }

    void Update()
    {
        //開始から180フレームまでは弾数を0にする
        if (count < 180)
        {
            e_bl_num = 0;
        }

        // A timer set to 1 counts up each frame and is cleared on reaching 121, so it stays active
        // for about 120 frames; char_sleep ends past 90.
        if (char_muteki_cnt > 0)
        {
            char_muteki_cnt += 1;
        }

        if (char_muteki_cnt > 120)
        {
            char_muteki_cnt = 0;
        }

        if (char_bomb_cnt > 0)
        {
            char_bomb_cnt += 1;
        }

        if (char_bomb_cnt > 120)
        {
            char_bomb_cnt = 0;
        }

        if (char_sleep > 0)
        {
            char_sleep += 1;
        }

        if (char_sleep > 90)
        {
            char_sleep = 0;
        }

    }

    //以下フレームレート制御

    float currentFrameTime;

    IEnumerator WaitForNextFrame()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();
            // The target moves by a constant 1/Frame_rate step rather than from the real time, so
            // after a late frame the next waits shorten until the schedule catches up.
            currentFrameTime += 1.0f / Frame_rate;
            var t = Time.realtimeSinceStartup;
            // Sleep until about 10 ms before the target, then spin. For example, 5 ms after the
            // previous target at 60 fps gives 16.67 - 5 - 10 ≈ 1.67 ms, so Sleep(1) and then a
            // short spin.
            var sleepTime = currentFrameTime - t - 0.01f;
            if (sleepTime > 0)
                Thread.Sleep((int)(sleepTime * 1000));

            while (t < currentFrameTime)
                t = Time.realtimeSinceStartup;
        }
    }

}
