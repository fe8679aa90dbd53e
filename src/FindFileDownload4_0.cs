using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
/// <summary>
/// Scans path for files whose extension contains an entry of fileTypes, loads each as an audio clip
/// one after another, and spawns a knopka copy bound to it.
/// </summary>
[Serializable]
public class FindFileDownload4_0 : MonoBehaviour
{
    public string path;

    public string[] fileTypes;

    public FileInfo[] files;

    public List<AudioClip> audioClips;

    public GameObject knopka;

    public GameObject kanvas;


    public FindFileDownload4_0()
    {
        path = "./";
        fileTypes = new string[] {
            "mp3"
        };
        audioClips = new List<AudioClip>();
    }

    public virtual IEnumerator Start()
    {
        // Keeps the screen awake while this component runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        yield return StartCoroutine(GetFiles());
    }

    public virtual IEnumerator GetFiles()
    {
        DirectoryInfo info = new DirectoryInfo(path);
        files = info.GetFiles();
        foreach (FileInfo fi in files)
        {
            string ext = Path.GetExtension(fi.FullName);
            if (Rasshirenie(ext))
                yield return StartCoroutine(Zagruzka(fi.FullName));
        }
    }

    public virtual bool Rasshirenie(string extension)
    {
        foreach (string fileType in fileTypes)
        {
            // Substring match without case folding: ".mp3" and ".mp3x" pass, ".MP3" does not.
            if (extension.IndexOf(fileType) > -1)
            {
                return true;
            }
        }

        return false;
    }

    public virtual IEnumerator Zagruzka(string path)
    {
        WWW www = new WWW(RuntimeServices.op_Addition("file://", path));
        AudioClip clip;
        clip = www.audioClip;
        // Polls once per frame until the clip can play or the download is done; a file whose clip
        // still can't play then (unreadable, corrupt or unsupported) is skipped.
        while (!clip.isReadyToPlay && !www.isDone)
            yield return null;
        if (!clip.isReadyToPlay)
            yield break;
        // Replaces the polled clip with a 2D, non-streaming clip from the same download.
        clip = www.GetAudioClip(true, false);
        // Splits on '/' and on the system's separator, so the clip name is the file name.
        string[] parts = path.Split('/', Path.DirectorySeparatorChar);
        clip.name = parts[parts.Length - 1];
        audioClips.Add(clip);

        // The copy is spawned at the origin and placed under kanvas; its FindSphere must exist or the
        // next line throws.
        GameObject knopka1 = (GameObject)UnityEngine.Object.Instantiate(knopka, Vector3.zero, Quaternion.identity);
        knopka1.transform.SetParent(kanvas.transform, false);
        FindSphere findSphere = (FindSphere)knopka1.GetComponent(typeof(FindSphere));
        findSphere.song = clip;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
