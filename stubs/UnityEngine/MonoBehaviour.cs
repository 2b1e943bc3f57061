// Stand-in for Unity's engine: MonoBehaviour, the base of the game's scripts. The engine sends its messages
// (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy, OnTriggerEnter/Exit) by name; it starts
// coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Where the script stands in its life: awoken, enabled (OnEnable sent) and started.
        internal bool awoken, live, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine);
    }
}
