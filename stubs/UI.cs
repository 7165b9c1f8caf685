// Stand-in of the Unity engine's UI and scene loading for running the scripts here.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builds = new Dictionary<int, Action>();

        // The host registers each scene's build under its build index, as the build settings do.
        public static void Register(int buildIndex, Action build)
        {
            builds[buildIndex] = build;
        }

        public static void LoadScene(int buildIndex)
        {
            Engine.Load(builds[buildIndex]);
        }
    }
}
