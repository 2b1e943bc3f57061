// Stand-in for Unity's engine: Application. Levels load at the end of the frame (see Engine); Quit and OpenURL
// are kept for the host to read, as a phone would act on them; the platform is a phone's.
namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static string loadedLevelName { get; internal set; }

        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static bool isEditor => false;

        public static void LoadLevel(int index) => Engine.Load(index);

        public static void LoadLevel(string name) => Engine.Load(name);

        public static void Quit() => Engine.QuitRequested = true;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            Engine.OpenedUrls.Add(url);
        }
    }
}
