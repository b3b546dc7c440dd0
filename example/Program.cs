using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The example host, on the stand-in in stubs/: it plays the Unity player's part and no more.
/// Loads the scenes and builds their objects, runs frames, and passes each line of standard input
/// to the handler it names, as a Unity button would.
/// </summary>
public static class Program
{
    public static UIManager ui;
    public static TargetController circle;
    public static SpriteRenderer flash, mesh;
    public static TextMeshProUGUI label;
    static List<GameObject> objects = new();

    public static void Main()
    {
        Begin();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "wait") Wait(float.Parse(words[1]));
            else if (!Call(words)) Console.WriteLine("no handler: " + line);
            Console.WriteLine($"scene {SceneManager.GetActiveScene().name} s {PlayerPrefs.GetInt("s")} le {PlayerPrefs.GetInt("le")}"
                + $" | {label.text} | pause {UIManager.pause} panel {ui.panelPause.activeSelf}"
                + $" | angle {circle.transform.eulerAngles.z:0.##} height {circle.transform.position.y:0.###} flash {flash.color.a:0.###}"
                + $" speed {circle.speed:0.##} derection {circle.derection} scale {mesh.transform.localScale.x} radius {circle.GetComponent<CircleCollider2D>().radius}");
        }
    }

    /// <summary>
    /// loads build scene 0; every scene that loads from then on is built afresh
    /// </summary>
    public static void Begin()
    {
        SceneManager.sceneLoaded = Build;
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// makes the scene's objects, then Awake on all of them, then Start on all
    /// </summary>
    static void Build(Scene scene)
    {
        objects = new();
        GameObject Make() { GameObject g = new(); objects.Add(g); return g; }

        ui = Make().AddComponent<UIManager>();
        ui.panelPause = new GameObject();
        ui.panelPause.SetActive(false);

        GameObject target = Make();
        target.AddComponent<CircleCollider2D>();
        flash = new GameObject().AddComponent<SpriteRenderer>();
        mesh = new GameObject().AddComponent<SpriteRenderer>();
        circle = target.AddComponent<TargetController>();
        // set as Unity's serializer sets the private [SerializeField] fields
        foreach (var (field, value) in new[] { ("flash", flash), ("mesh", mesh) })
            typeof(TargetController).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(circle, value);
        circle.speed = 100;

        GameObject text = Make();
        label = text.AddComponent<TextMeshProUGUI>();
        text.AddComponent<textMeshProLevelNUmber>();

        if (scene.name == "Game") Make().AddComponent<LevelManager>();
        foreach (GameObject g in objects) g.SendMessage("Awake");
        foreach (GameObject g in objects) g.SendMessage("Start");
    }

    /// <summary>
    /// runs frames for that long: each frame FixedUpdate, then a coroutine step
    /// </summary>
    public static void Wait(float seconds)
    {
        for (int frames = (int)MathF.Round(seconds / Time.deltaTime); frames > 0; frames--)
        {
            Time.time += Time.deltaTime;
            foreach (GameObject g in objects) g.SendMessage("FixedUpdate");
            MonoBehaviour.StepCoroutines();
        }
    }

    /// <summary>
    /// calls the public handler of the UIManager or the circle that the words name, with their arguments
    /// </summary>
    static bool Call(string[] words)
    {
        foreach (MonoBehaviour script in new MonoBehaviour[] { ui, circle })
        {
            MethodInfo handler = script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            ParameterInfo[] parameters = handler?.GetParameters();
            if (parameters == null || parameters.Length != words.Length - 1) continue;
            handler.Invoke(script, parameters.Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray());
            return true;
        }
        return false;
    }
}
