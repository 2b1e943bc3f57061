// Stand-in for Unity's engine: coroutines. StartCoroutine runs the first step at once; each later step runs after
// the frame's Updates: `yield return null` waits a frame, WaitForSeconds waits for Time.time (a paused game waits),
// a CustomYieldInstruction waits while keepWaiting. A coroutine ends with its object.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int yieldedAt;
        float until;

        Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            running.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        internal static void Resume()
        {
            foreach (var coroutine in running.ToArray())
                if (coroutine.owner == null)
                    running.Remove(coroutine);
                else if (coroutine.Ready)
                    coroutine.Advance();
        }

        bool Ready => Engine.frame > yieldedAt && routine.Current switch
        {
            WaitForSeconds _ => Time.time >= until,
            CustomYieldInstruction instruction => !instruction.keepWaiting,
            _ => true
        };

        void Advance()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Engine.Report(e);
                more = false;
            }
            if (!more)
            {
                running.Remove(this);
                return;
            }
            yieldedAt = Engine.frame;
            if (routine.Current is WaitForSeconds wait)
                until = Time.time + wait.seconds;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }
}
