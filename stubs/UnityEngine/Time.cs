// Stand-in for Unity's engine: Time. Each frame is a fixed step of 0.02 s times timeScale (see Engine.Step).
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }
}
