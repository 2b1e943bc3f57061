// Stand-in for Unity's engine: Mathf.Floor.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
    }
}
