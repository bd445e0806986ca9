// The start: does the engine's part and no more. It builds the scene, wakes and starts its
// scripts, presses the buttons named on the command line in order, then runs frames of Update.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const int Frames = 60;
Time.deltaTime = 1f / Frames;

GameObject context = SceneBuilder.BuildContext();
GameObject panel = SceneBuilder.BuildPanel();
SceneBuilder.OpenMenu(panel);
GameObject turntable = SceneBuilder.BuildTurntable(90);
Console.WriteLine("Tickets: " + panel.transform.Find(MenuView.txtTickets).GetComponent<Text>().text);

foreach (string name in args)
{
    Button button = panel.transform.Find(name)?.GetComponent<Button>();
    if (button == null)
    {
        Console.WriteLine("No button named " + name);
        continue;
    }
    Console.WriteLine("Press " + name);
    button.onClick.Invoke();
}

for (int frame = 0; frame < Frames; frame++)
{
    foreach (GameObject gameObject in new[] { context, panel, turntable })
    {
        gameObject.SendMessage("Update");
    }
}

Console.WriteLine("Menu shown: " + panel.activeSelf);
Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
Console.WriteLine("Coins: " + new Player().Coins);
Console.WriteLine("Turntable angle: " + turntable.transform.eulerAngles.y);

/// <summary>
/// Builds the scene's objects as the engine loads them from the scene file.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// The GameContext, with a car prefab for each car in GameData.
    /// </summary>
    public static GameObject BuildContext()
    {
        GameObject context = new GameObject("GameContext");
        CarPrefab[] prefabs = new CarPrefab[GameData.price.Length];
        for (int id = 0; id < prefabs.Length; id++)
        {
            prefabs[id] = new GameObject("Car" + id).AddComponent<CarPrefab>();
            prefabs[id].bodyMaterial = new Material();
            prefabs[id].bodyMaterial.SetColor("_DiffuseColor", new Color(id / 2f, 0.2f, 1 - id / 2f));
        }
        context.AddComponent<GameContext>().prefabs = prefabs;
        return context;
    }

    /// <summary>
    /// The menu panel, with a child Button for each button name in MenuView and the tickets Text.
    /// </summary>
    public static GameObject BuildPanel()
    {
        GameObject panel = new GameObject("MenuPanel");
        foreach (FieldInfo field in typeof(MenuView).GetFields())
        {
            string name = (string)field.GetValue(null);
            GameObject child = new GameObject(name);
            if (name == MenuView.txtTickets)
                child.AddComponent<Text>();
            else
                child.AddComponent<Button>();
            child.transform.SetParent(panel.transform);
        }
        return panel;
    }

    /// <summary>
    /// Adds MenuView to the panel, which wakes it, then starts it.
    /// </summary>
    public static MenuView OpenMenu(GameObject panel)
    {
        MenuView menuView = panel.AddComponent<MenuView>();
        panel.SendMessage("Start");
        return menuView;
    }

    public static GameObject BuildTurntable(float speed)
    {
        GameObject turntable = new GameObject("CarContainer");
        turntable.AddComponent<CarContainerRotate>().speed = speed;
        return turntable;
    }
}
