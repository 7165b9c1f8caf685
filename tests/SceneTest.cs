using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scene, GameManager.instance and PlayerPrefs are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on the game scene as the example host builds it, with PlayerPrefs in a file of
// the tests' own, cleared first.
public abstract class SceneTest
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "brainz-tests-playerprefs.txt");

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        File.Delete(prefsFile);
        Advertisement.result = ShowResult.Finished;
        IAPButton.paid = false;
        Scenes.Register();
        Restart();
    }

    protected static GameManager Game
    {
        get { return GameManager.instance; }
    }

    protected static MissionManager Missions
    {
        get { return Get<MissionManager>("MissionManager"); }
    }

    protected static StoreManager Store
    {
        get { return Get<StoreManager>("StoreManager"); }
    }

    // The next start of the program: the game scene built anew, reading what was saved.
    protected static void Restart()
    {
        SceneManager.LoadScene(1);
        Frames(2);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(1f / 60);
        }
    }

    protected static GameObject Find(string name)
    {
        return Engine.Objects.First(go => go.name == name);
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static string Text(string name)
    {
        return Get<Text>(name).text;
    }

    protected static void Touch(string a, string b)
    {
        Assert.True(Engine.Trigger(Find(a), Find(b)));
    }
}
