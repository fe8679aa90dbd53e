/*
 * Labels this object's child Text with the assigned clip's name and, when ClipPlay is called,
 * plays that clip on the AudioSource of the scene object named "Sphere".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class FindSphere : MonoBehaviour
{
    public GameObject sphere;

    public AudioSource voice;

    public AudioClip song;


    public FindSphere()
    {
    }

    public virtual void Start()
    {
        this.sphere = GameObject.Find("Sphere");
        voice = (AudioSource)sphere.GetComponent(typeof(AudioSource));
        Text myText = (Text)gameObject.GetComponentInChildren(typeof(Text));
        // song must be set before Start runs, or reading its name throws.
        myText.text = song.name;
    }

    public virtual void ClipPlay()
    {
        voice.clip = song;
        voice.Play();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
