/*
 * Tests the four loaders against one temporary folder holding two songs, a text file and an empty
 * mp3. Scene builds the scene through Example.Scene and returns its loader. Buttons collects the
 * FindSphere of each child under the loader's kanvas. The tests then check clips, labels and the
 * Sphere's AudioSource.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the scenes are built one after another and each finds its own "Sphere".
public class Tests
{
    static dynamic Scene(string loaderName)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllBytes(Path.Combine(folder, "a.mp3"), new byte[] { 1, 2 });
        File.WriteAllBytes(Path.Combine(folder, "b.mp3"), new byte[] { 3, 4 });
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a song");
        // Holds no sound, so its clip never gets ready: the loader must skip it and not hang.
        File.WriteAllBytes(Path.Combine(folder, "c.mp3"), new byte[0]);
        // Running on a worker task lets Wait give up after 10000 ms, so a loader that never
        // finishes fails the assertion instead of hanging the test run.
        Task<object> loading = Task.Run(() => (object)Example.Scene(loaderName, folder));
        Assert.True(loading.Wait(10000), "the loader hangs on c.mp3");
        return loading.Result;
    }

    static FindSphere[] Buttons(dynamic loader)
    {
        Transform kanvas = loader.kanvas.transform;
        return kanvas.children.Select(b => (FindSphere)b.gameObject.GetComponent(typeof(FindSphere))).ToArray();
    }

    [Theory]
    [InlineData(typeof(FindFileDownload4_0))]
    [InlineData(typeof(FindFileDownload4_4))]
    [InlineData(typeof(FindFileMusic4_0))]
    [InlineData(typeof(FindFileMusic4_4))]
    public void RasshirenieKeepsExtensionsHoldingAFileType(Type loaderType)
    {
        // The cases expect a containment match, not equality: ".mp3x" passes because it holds
        // "mp3", while ".MP3" fails, so the match is case-sensitive.
        dynamic loader = Activator.CreateInstance(loaderType);
        loader.fileTypes = new string[] { "ogg", "mp3" };
        Assert.True(loader.Rasshirenie(".mp3"));
        Assert.True(loader.Rasshirenie(".mp3x"));
        Assert.False(loader.Rasshirenie(".txt"));
        Assert.False(loader.Rasshirenie(".MP3"));
    }

    [Theory]
    [InlineData("FindFileDownload4_0")]
    [InlineData("FindFileDownload4_4")]
    [InlineData("FindFileMusic4_0")]
    [InlineData("FindFileMusic4_4")]
    public void LoaderSpawnsOneButtonPerSongUnderKanvas(string loaderName)
    {
        // Screen.sleepTimeout is static and outlives each scene, so it is reset first; afterwards
        // only FindFileDownload4_0 is expected to have set NeverSleep.
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        dynamic loader = Scene(loaderName);
        AudioClip[] clips = loader.audioClips.ToArray();
        Assert.Equal(new[] { "a.mp3", "b.mp3" }, clips.Select(c => c.name).Order());
        FindSphere[] buttons = Buttons(loader);
        // Both sides are sorted by name, so button order does not matter; AudioClip does not
        // override Equals, so each button must hold the very clip object the loader keeps.
        Assert.Equal(clips.OrderBy(c => c.name), buttons.Select(b => b.song).OrderBy(c => c.name));
        Assert.Equal(loaderName == "FindFileDownload4_0" ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting, Screen.sleepTimeout);
    }

    [Fact]
    public void ButtonsShowTheirSongsName()
    {
        foreach (FindSphere button in Buttons(Scene("FindFileMusic4_0")))
            Assert.Equal(button.song.name, ((Text)button.gameObject.GetComponentInChildren(typeof(Text))).text);
    }

    [Fact]
    public void PressingAnotherButtonReplacesTheSong()
    {
        FindSphere[] buttons = Buttons(Scene("FindFileMusic4_4"));
        buttons[0].ClipPlay();
        buttons[1].ClipPlay();
        AudioSource voice = (AudioSource)GameObject.Find("Sphere").GetComponent(typeof(AudioSource));
        Assert.Same(buttons[1].song, voice.clip);
        Assert.True(voice.isPlaying);
    }
}
