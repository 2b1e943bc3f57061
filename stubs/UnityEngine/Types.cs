// Stand-in for Unity's engine: the small types the scripts name: SerializeField, KeyCode, RuntimePlatform and
// Texture2D (nothing is drawn: a texture is a handle).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        Menu
    }

    public enum RuntimePlatform
    {
        IPhonePlayer,
        Android
    }

    public class Texture2D : Object
    {
    }
}
