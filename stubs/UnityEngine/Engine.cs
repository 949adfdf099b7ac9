// Stand-in for Unity's static engine services that the game's scripts call: Time, Application,
// Screen, Cursor, RenderSettings and SceneManager. Nothing is drawn; values are kept.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public const float frameStep = 1f / 60;
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// Outside a fixed step this is always 1/60 of a second times timeScale, and Advance moves
        /// time by the same amount, however much real time has passed; Unity measures the real
        /// frame time.
        /// </summary>
        public static float deltaTime => inFixed ? fixedDeltaTime * timeScale : frameStep * timeScale;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        internal static float fixedAccumulator;
        internal static bool inFixed;

        internal static void Advance()
        {
            frameCount++;
            time += frameStep * timeScale;
        }
        internal static void Reset()
        {
            timeScale = 1; fixedDeltaTime = 0.02f; time = 0; frameCount = 0; fixedAccumulator = 0; inFixed = false;
        }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Here it is settable and sits under the temp folder; in Unity it is read-only and set per
        /// platform.
        /// </summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "pizza-save");
        public static void Quit() => Player.quitRequested = true;
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static void SetResolution(int w, int h, bool full)
        {
            width = w; height = h; fullScreen = full;
            fullScreenMode = full ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed;
        }
        public static void SetResolution(int w, int h, FullScreenMode mode)
        {
            width = w; height = h; fullScreenMode = mode; fullScreen = mode != FullScreenMode.Windowed;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300;
        public static Color fogColor { get; set; } = Color.gray;
        public static float ambientIntensity { get; set; } = 1;
        public static float reflectionIntensity { get; set; } = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The load happens at the end of the frame, as in Unity.
        public static void LoadScene(string sceneName) => Player.pendingScene = sceneName;
        public static void LoadScene(int sceneBuildIndex) => Player.pendingScene = new[] { "logo", "title", "action" }[sceneBuildIndex];
    }
}
