// Stand-in for Unity's engine: Screen.sleepTimeout and SleepTimeout, kept as state.
namespace UnityEngine
{
    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
