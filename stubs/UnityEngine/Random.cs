// Stand-in for Unity's engine: Random.Range over ints, the maximum exclusive as in Unity.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
    }
}
