// The scenes as the engine would load them: the objects, components and field values each scene
// holds, and its buttons wired to the scripts' methods.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Register("MainMenu", MainMenu);
        Engine.Register("Help", () => Common());
        Engine.Register("Play", () => Common());
        Engine.Register("Options", () => Common());
        Engine.Register("Solo", () => Common());
        Engine.Register("NoCredit", () => Common());
    }

    static void MainMenu()
    {
        Make<Settings>("Settings");
        MainMenuController menu = Make<MainMenuController>("MenuController");
        Button("ButtonPlay", 0, 2, menu.GotoPlay);
        Button("ButtonOptions", 0, 1, menu.GotoOption);
        Button("ButtonHelp", 0, 0, menu.GotoHelp);
        Button("ButtonSolo", 0, -1, menu.GotoSolo);
        Button("ButtonExit", 0, -2, menu.ExitGame);
    }

    /// <summary>
    /// Every scene but MainMenu has Settings and a Home button.
    /// </summary>
    static Settings Common()
    {
        Settings settings = Make<Settings>("Settings");
        HomeMenu home = Make<HomeMenu>("Home", -6, 3.5f);
        home.gameObject.AddComponent<AudioSource>();
        home.gameObject.AddComponent<Button>().onClick.AddListener(home.GoHome);
        return settings;
    }

    static T Make<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y);
        return made.AddComponent<T>();
    }

    static Button Button(string name, float x, float y, Action onClick)
    {
        Button button = Make<Button>(name, x, y);
        button.onClick.AddListener(onClick);
        return button;
    }
}
