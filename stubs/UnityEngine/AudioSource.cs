// Stand-in for Unity's engine: AudioSource. Nothing is heard: it keeps whether it plays.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Unlike Unity, where a clip reaching its end stops it, this stays playing until Stop.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}
