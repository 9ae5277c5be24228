using UnityEngine;

/*
 * BOSSのHPのscaleを更新する
 */

public class HP : MonoBehaviour
{
    private Transform Tf;

    /// <summary>
    /// Indexed by bl_pattern - 1, so bl_pattern must be between 1 and 40.
    /// </summary>
    int[] enemyHP_max_lib = new int[] { 3000, 3000, 8000, 3600, 4200, 10000, 6000, 4000, 4000, 6000, 3600, 3600, 3000, 4500, 3000, 4000, 3000, 3600, 5000, 5000, 3600, 3600, 3600, 3600, 5000, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600 };
    /// <summary>
    /// Width is 82000 * enemyHP / HPMAX in integer division, e.g. enemyHP 1500 of 3000 gives 41000.
    /// </summary>
    int HPMAX;

    // Start is called before the first frame update
    void Start()
    {
        Tf = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        //面によってHPの最大値が変化する
        HPMAX = enemyHP_max_lib[GM.instance.bl_pattern - 1];

        //HPがscaleの大きさを決める
        Tf.localScale = new Vector3(82000 * GM.instance.enemyHP / HPMAX, 150, 1);

        //クリアしている場合のHPscaleのフィックス
        if (GM.instance.result_flag == 1)
        {
            Tf.localScale = new Vector3(0, 150, 1);
        }
    }
}
