using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
/// <summary>
/// Loads every matching file in path as an audio clip, one at a time, and spawns a knopka copy per
/// clip.
/// </summary>
[Serializable]
public class FindFileDownload4_4 : MonoBehaviour
{
    public string path;

    public string[] fileTypes;

    public FileInfo[] files;

    public List<AudioClip> audioClips;

    public GameObject knopka;

    public GameObject kanvas;


    public FindFileDownload4_4()
    {
        path = "./";
        fileTypes = new string[] {
            "mp3"
        };
        audioClips = new List<AudioClip>();
    }

    public virtual IEnumerator Start()
    {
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
            // Case-sensitive substring test, so ".MP3" is skipped and ".mp3x" matches.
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
        // Waits one frame per pass until the clip reports it can play or the download ends; a file
        // whose clip can't play by then (unreadable, corrupt or unsupported) is skipped.
        while (!clip.isReadyToPlay && !www.isDone)
            yield return null;
        if (!clip.isReadyToPlay)
            yield break;
        // Fetches the final clip as 2D and fully loaded rather than streamed.
        clip = www.GetAudioClip(true, false);
        // '/' and the system's separator both separate, so the name is the file name.
        string[] parts = path.Split('/', Path.DirectorySeparatorChar);
        clip.name = parts[parts.Length - 1];
        audioClips.Add(clip);

        // Spawned at the origin and placed under kanvas; knopka must carry FindSphere.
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
