// The scenes as the start lays them out: each object named after the field it fills.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out every scene from bare objects. Make adds a live object to Engine's scene list, while
/// Engine.Prefab makes a template kept out of it. Each script field is filled by hand right after
/// AddComponent, so Awake has already run without it, and Start, on the first Engine.Frame, sees
/// it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Fits Engine.LayOut, which Engine.Load calls once the objects not kept by DontDestroyOnLoad
    /// are gone; it only creates objects and runs no frame, so no Start or Update has run when it
    /// returns.
    /// </summary>
    public static void LayOut(string scene)
    {
        switch (scene)
        {
            case "MENU": Menu(); break;
            case "TITLE": Title(); break;
            case "INFORMATION": Information(); break;
            case "CREDIT": Make("CREDIT").AddComponent<CREDIT>(); break;
            case "MAIN": Play(); break;
            case "RESULT": Result(); break;
            case "SAVE": Save(); break;
            case "RANKING": Ranking(); break;
            // An unknown name creates nothing; Application.Quit here only sets Engine.Quitting,
            // which stops the read loop in Program.Main.
            default:
                Console.WriteLine("The start cannot lay out the scene " + scene + ".");
                Application.Quit();
                break;
        }
    }

    static void Menu()
    {
        var menu = Make("MENU");
        menu.AddComponent<AudioSource>();
        menu.AddComponent<MENU>().pointer = Make("pointer");
    }

    static void Title()
    {
        var title = Make("Title");
        title.AddComponent<AudioSource>();
        // global:: is needed because inside this class the bare name Title means the method Title,
        // not the script type; the same holds for Information below.
        var script = title.AddComponent<global::Title>();
        script.STAGE_X_1 = Label("STAGE_X_1");
        script.STAGE_X_2 = Label("STAGE_X_2");
        script.STAGE_X_3 = Label("STAGE_X_3");
        script.STAGE_X_4 = Label("STAGE_X_4");
        script.STAGE_X_5 = Label("STAGE_X_5");
        script.STAGE_X_6 = Label("STAGE_X_6");
        script.LEVEL = Label("LEVEL");
        script.Comment = Label("Comment");
        script.Hiscore_tex = Label("Hiscore_tex");
        script.Hiscore_LvTotal_tex = Label("Hiscore_LvTotal_tex");
        script.Hiscore_AllTotal_tex = Label("Hiscore_AllTotal_tex");
        script.pointer = Make("pointer");
    }

    static void Information()
    {
        var information = Make("Information").AddComponent<global::Information>();
        information.page2 = Panel("page2");
        information.page_num = Label("page_num");
    }

    static void Play()
    {
        var player = Make("player", 395, 150);
        // Engine's Physics starts collision checks only from objects with a Rigidbody2D, so
        // bullets, which get none here, can overlap the player or the enemy but never each other.
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CircleCollider2D>().radius = 3;
        player.AddComponent<AudioSource>();
        player.AddComponent<char_move>();
        player.AddComponent<atarihantei>();
        // Engine.Prefab gives a template outside the scene: it gets no Awake, Start, Update or
        // collisions itself, and Instantiate gives each copy its tag, collider and scripts.
        var shot = Engine.Prefab("ch_bullet");
        shot.tag = "char_bullet";
        shot.AddComponent<CircleCollider2D>().radius = 8;
        player.AddComponent<blshoot_char>().ch_bullet = shot;

        var enemy = Make("enemy", GM.instance.enemy_position.x, GM.instance.enemy_position.y);
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<CircleCollider2D>().radius = 40;
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<enemy_pattern>().time = Label("time");
        var shoot = enemy.AddComponent<blshoot_enemy>();
        shoot.bullet_enemy_1 = Bullet("bullet_enemy_1", 5);
        shoot.bullet_enemy_3 = Bullet("bullet_enemy_3", 5);
        shoot.bullet_enemy_4 = Bullet("bullet_enemy_4", 5);
        shoot.bullet_enemy_6 = Bullet("bullet_enemy_6", 5);
        shoot.bullet_enemy_10 = Bullet("bullet_enemy_10", 5);
        shoot.bullet_enemy_11 = Bullet("bullet_enemy_11", 12);
        shoot.bullet_enemy_13 = Bullet("bullet_enemy_13", 5);
        shoot.bullet_enemy_14 = Bullet("bullet_enemy_14", 5);
        shoot.bullet_enemy_15 = Bullet("bullet_enemy_15", 5);
        shoot.bullet_enemy_16 = Bullet("bullet_enemy_16", 14);
        // The sub bullet template is built first so it can go into bullet_enemy_2's script;
        // Instantiate copies fields shallowly, so every copy of bullet_enemy_2 points at this one
        // template.
        var sub = Bullet("sub_bullet", 5);
        sub.AddComponent<bullet_b1_2>();
        shoot.bullet_enemy_2 = Bullet("bullet_enemy_2", 14);
        shoot.bullet_enemy_2.AddComponent<bullet_e_b0_2>().sub_bullet = sub;
        shoot.bullet_enemy_5 = Bullet("bullet_enemy_5", 14);
        shoot.bullet_enemy_5.AddComponent<bullet_b0_0>();
        shoot.bullet_enemy_7 = Bullet("bullet_enemy_7", 5);
        shoot.bullet_enemy_7.AddComponent<bullet_b1_3_1>();
        shoot.bullet_enemy_8 = Bullet("bullet_enemy_8", 5);
        shoot.bullet_enemy_8.AddComponent<bullet_b1_4>();
        shoot.bullet_enemy_9 = Bullet("bullet_enemy_9", 5);
        shoot.bullet_enemy_9.AddComponent<bullet_b1_5_1>();
        shoot.lz_enemy_1 = Laser("lz_enemy_1");
        shoot.lz_enemy_1.AddComponent<bullet_lz_B1>();
        shoot.lz_enemy_2 = Laser("lz_enemy_2");
        shoot.lz_enemy_2.AddComponent<bullet_lz_B2>();
        // The line templates get a script but no collider here; the first line's lz_main_1 is set
        // to the laser template made just above, so this step must follow it.
        shoot.lz_enemy_line_1 = Engine.Prefab("lz_enemy_line_1");
        shoot.lz_enemy_line_1.AddComponent<bullet_lz_W>().lz_main_1 = shoot.lz_enemy_1;
        shoot.lz_enemy_line_2 = Engine.Prefab("lz_enemy_line_2");
        shoot.lz_enemy_line_2.AddComponent<bullet_lz_W_1>();

        // Unlike the templates, these join the live scene, so GameObject.Find can reach them by
        // name; they start at (-1000, -1000), far from the player and enemy, so their colliders
        // touch nothing yet.
        foreach (var name in new[] { "b4_0", "b4_4", "bl_laz_Y_sub" })
        {
            var template = Make(name, -1000, -1000);
            template.tag = "enemy_bullet";
            template.AddComponent<CircleCollider2D>().radius = name == "bl_laz_Y_sub" ? 12 : 4;
        }

        Make("HP").AddComponent<HP>();
        Make("parameter_main").AddComponent<parameter_main>().graze_tex = Label("graze_tex");
        Scripted<bomb_NUM>("bomb_NUM");
        Scripted<player_NUM>("player_NUM");
        Scripted<NEXTSTAGE_timer>("NEXTSTAGE_timer");
        Scripted<STAGE_CLEAR>("STAGE_CLEAR");
        Make("STAGE_ap").AddComponent<STAGE_ap>().stage_tex = Label("stage_tex");
        var gameOver = Make("go_system");
        gameOver.AddComponent<AudioSource>();
        var system = gameOver.AddComponent<go_system>();
        system.back = Panel("back");
        system.pointer = Make("pointer");
        system.text1 = Label("text1");
        system.text2 = Label("text2");
        system.text3 = Label("text3");
        var particle = Make("Particle_player");
        particle.AddComponent<ParticleSystem>();
        particle.AddComponent<Particle_player>();
        // Two background objects 840 units apart on y, each linked to the other through back_next.
        var back1 = Make("back", 400, 490);
        var back2 = Make("back", 400, 1330);
        back1.AddComponent<back>().back_next = back2;
        back2.AddComponent<back>().back_next = back1;
    }

    static void Result()
    {
        var result = Make("RESULT").AddComponent<RESULT>();
        result.selected_stage = Label("selected_stage");
        result.score_tex = Label("score_tex");
        result.result_c = Panel("result_c");
        result.result_g = Panel("result_g");
    }

    static void Save()
    {
        Scripted<SAVE>("SAVE");
        Scripted<RESULT_SCORE>("RESULT_SCORE");
        Scripted<RESULT_EXSCORE>("RESULT_EXSCORE");
        Scripted<TEXT_syougou>("TEXT_syougou");
    }

    static void Ranking()
    {
        Make("RANKING").AddComponent<RANKING>();
        Make("SAVEDETA_LOAD").AddComponent<SAVEDETA_LOAD>();
        Make("re_initialize").AddComponent<re_initialize>();
        Scripted<STAGE_rank>("STAGE_rank");
        Scripted<name_rank>("name_rank");
        Scripted<score_ex_rank>("score_ex_rank");
    }

    /// <summary>
    /// The radius is in local units and scales with the larger localScale axis of each copy, so
    /// radius 5 at localScale (2, 1) reaches 10.
    /// </summary>
    static GameObject Bullet(string name, float radius)
    {
        var bullet = Engine.Prefab(name);
        bullet.tag = "enemy_bullet";
        bullet.AddComponent<CircleCollider2D>().radius = radius;
        return bullet;
    }

    // A laser reaches from its pivot along local -y; localScale sets its width and length.
    static GameObject Laser(string name)
    {
        var laser = Engine.Prefab(name);
        laser.tag = "enemy_bullet";
        var box = laser.AddComponent<BoxCollider2D>();
        // With localScale (2, 30) this box becomes 1 wide and spans local y from 0 to -300, since
        // size and offset are both multiplied by the scale.
        box.size = new Vector2(0.5f, 10);
        box.offset = new Vector2(0, -5);
        return laser;
    }

    /// <summary>
    /// The Text is added before T so that T's Awake, which runs inside AddComponent for a scene
    /// object, can already find it with GetComponent.
    /// </summary>
    static void Scripted<T>(string name) where T : Component, new()
    {
        var gameObject = Make(name);
        gameObject.AddComponent<Text>();
        gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The object joins Engine's scene list at once: it is updated and collided from the next Frame
    /// and is removed on the next scene load unless DontDestroyOnLoad keeps it.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector2(x, y);
        return gameObject;
    }

    /// <summary>
    /// Returns the Text component rather than its object; the fields filled with it hold that
    /// component.
    /// </summary>
    static Text Label(string name) => Make(name).AddComponent<Text>();

    // A picture the game shows or hides: a blank placeholder, listed by name while it shows.
    static GameObject Panel(string name)
    {
        var panel = Make(name);
        panel.AddComponent<Text>().text = "";
        return panel;
    }
}
