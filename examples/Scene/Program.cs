// The start: plays Unity's part for one menu scene, built from the project's components as a
// scene file would be, and prints what the components did after each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ValbeNex;
using Welrinor;

class Program
{
    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static void Main()
    {
        // Assets: the help screen's content prefab, with one page for each tab.
        GameObject prefab = new GameObject("HelpScreenContent");
        prefab.AddComponent<HelpScreenUIContent>();
        Child(prefab, "BallsPage");
        Resources.Add("HelpScreenContent", prefab);

        // The boot scene's object that outlives loads and shows its content in the menu only.
        GameObject keeper = new GameObject("MenuActivator");
        keeper.SetActive(false);
        keeper.AddComponent<DoNotDestroy>();
        WelrinorSceneActivator activator = keeper.AddComponent<WelrinorSceneActivator>();
        activator.myLevel = WelrinorSceneActivator.LevelEnum.MENU;
        activator.content = new[] { Child(keeper, "MenuMusic") };
        keeper.SetActive(true);

        SceneManager.LoadScene(2);
        Console.WriteLine("loaded " + SceneManager.GetActiveScene().name + ": MenuMusic active " + activator.content[0].activeSelf);

        // The menu scene: fields are set before the objects wake, as a scene file does.
        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        MenuButtonsUI menu = canvas.AddComponent<MenuButtonsUI>();
        menu.menu = Child(canvas, "MenuPanel").AddComponent<TweenMe>();
        GameObject helpButton = Child(canvas, "HelpButton");
        helpButton.AddComponent<HelpScreenUIButton>();
        ImageBlinker blinker = Child(canvas, "Lamp").AddComponent<ImageBlinker>();
        blinker.images = new[] { new Sprite { name = "lamp-off" }, new Sprite { name = "lamp-on" } };
        GameObject banner = Child(canvas, "PortraitBanner");
        banner.AddComponent<OrientationVisibility>();
        canvas.SetActive(true);
        Console.WriteLine("menu scene woke: MenuPanel active " + menu.menu.gameObject.activeSelf);

        PlayerLoop.Run(0.6f);
        Console.WriteLine("after 0.6 s: Lamp shows " + blinker.GetComponent<Image>().sprite.name);

        menu.Show();
        PlayerLoop.Run(0.5f);
        Console.WriteLine("menu shown: MenuPanel active " + menu.menu.gameObject.activeSelf + ", scale " + menu.menu.transform.localScale);

        helpButton.GetComponent<Button>().onClick.Invoke();
        Transform content = WelrinorSingletonSafe<HelpScreenUI>.Instance.content.transform;
        foreach (Transform page in content)
        {
            Console.WriteLine("help clicked: " + content.gameObject.name + " shows " + page.gameObject.name + " " + page.gameObject.activeSelf);
        }

        Screen.SetResolution(1920, 1080, true);
        PlayerLoop.Run(0.1f);
        Console.WriteLine("turned to landscape: PortraitBanner active " + banner.activeSelf);

        ValbeNexbaseAnalytics.SendLevelStartHit(GlobalData.GetCurrentLevel());

        SceneManager.LoadScene(3);
        Console.WriteLine("loaded " + SceneManager.GetActiveScene().name + ": MenuMusic active " + activator.content[0].activeSelf + ", Canvas gone " + (canvas == null));
    }
}
