// Stand-in for the Unity engine (not Unity itself): UI text, scene loading and video.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;

        // Called by the host: the code that builds a scene.
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        // The scene is loaded at the end of the frame; static fields keep their values.
        public static void LoadScene(string sceneName) => pending = sceneName;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;

        // Length in seconds, set by the scene.
        public double length;
        public double time;

        internal override void Tick(float deltaTime)
        {
            if (time < length)
            {
                time += deltaTime;
                if (time >= length)
                {
                    loopPointReached?.Invoke(this);
                }
            }
        }
    }
}
