// Does Unity's part for the scripts: builds the scene, starts a loader and its buttons, and presses them.
// Usage: dotnet run --project example -- LOADER FOLDER [N ...]
using System;
using UnityEngine;
using UnityEngine.UI;

public class Example
{
    // Builds the scene with the loader named loaderName on folder, runs the loader's Start, then Start of
    // each spawned button's FindSphere; returns the loader.
    public static dynamic Scene(string loaderName, string folder)
    {
        GameObject sphere = new GameObject("Sphere");
        sphere.AddComponent(typeof(AudioSource));
        GameObject knopka = new GameObject("knopka");
        knopka.AddComponent(typeof(FindSphere));
        GameObject label = new GameObject("Text");
        label.AddComponent(typeof(Text));
        label.transform.SetParent(knopka.transform, false);
        GameObject kanvas = new GameObject("Canvas");

        // The fields that the inspector sets.
        dynamic loader = new GameObject("Loader").AddComponent(typeof(FindSphere).Assembly.GetType(loaderName));
        loader.path = folder;
        loader.knopka = knopka;
        loader.kanvas = kanvas;
        loader.StartCoroutine(loader.Start());
        foreach (Transform button in kanvas.transform.children)
            ((FindSphere)button.gameObject.GetComponent(typeof(FindSphere))).Start();
        return loader;
    }

    public static void Main(string[] args)
    {
        dynamic loader = Scene(args[0], args[1]);
        Transform buttons = loader.kanvas.transform;
        for (int i = 0; i < buttons.childCount; i++)
        {
            Text text = (Text)buttons.GetChild(i).gameObject.GetComponentInChildren(typeof(Text));
            Console.WriteLine("button " + (i + 1) + ": " + text.text);
        }
        AudioSource voice = (AudioSource)GameObject.Find("Sphere").GetComponent(typeof(AudioSource));
        for (int i = 2; i < args.Length; i++)
        {
            GameObject button = buttons.GetChild(int.Parse(args[i]) - 1).gameObject;
            ((FindSphere)button.GetComponent(typeof(FindSphere))).ClipPlay();
            Console.WriteLine("pressed " + args[i] + ", playing: " + voice.clip.name);
        }
    }
}
