// Stand-in for Unity's engine: Animation. Nothing is drawn: it keeps the clip last cross-faded and each clip's state.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string name] =>
            states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void CrossFade(string animation) => playing = animation;

        public void Stop(string name)
        {
            if (playing == name)
                playing = null;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    public sealed class AnimationState
    {
        public float speed = 1;
    }
}
