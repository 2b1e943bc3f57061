// Stand-in for Unity's engine: PlayerPrefs, kept in memory. An absent key reads 0.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Has no Save, HasKey, DeleteKey or string values, unlike Unity's PlayerPrefs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float f ? f : 0;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }
}
