// The scenes as the start lays them out: each object named after the field it fills.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void LayOut(string scene)
    {
        switch (scene)
        {
            case "MENU": Menu(); break;
            case "TITLE": Title(); break;
            case "INFORMATION": Information(); break;
            case "CREDIT": Make("CREDIT").AddComponent<CREDIT>(); break;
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

    static GameObject Make(string name, float x = 0, float y = 0)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector2(x, y);
        return gameObject;
    }

    static Text Label(string name) => Make(name).AddComponent<Text>();

    // A picture the game shows or hides: a blank placeholder, listed by name while it shows.
    static GameObject Panel(string name)
    {
        var panel = Make(name);
        panel.AddComponent<Text>().text = "";
        return panel;
    }
}
