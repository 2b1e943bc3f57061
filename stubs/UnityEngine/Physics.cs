// Stand-in for Unity's engine: the physics step. Each fixed step moves every Rigidbody under gravity and drag,
// then tests its colliders against the trigger colliders, its box swept from where it was to where it is now (a
// fast fall does not skip a thin trigger). An overlap that starts sends OnTriggerEnter(other) to the scripts of
// both objects, one that ends OnTriggerExit. No solid collisions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        static HashSet<(Collider body, Collider trigger)> touching = new HashSet<(Collider, Collider)>();

        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

        internal static void Simulate(float dt)
        {
            var colliders = Engine.Active().SelectMany(g => g.GetComponents<BoxCollider>()).ToArray();
            var triggers = colliders.Where(c => c.isTrigger).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var body in Engine.Active().Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null).ToArray())
            {
                var from = body.transform.position;
                body.velocity += gravity * dt;
                body.velocity *= Math.Max(0, 1 - body.drag * dt);
                body.transform.position = from + body.velocity * dt;
                foreach (var own in colliders.Where(c => c.gameObject == body.gameObject))
                {
                    var (min, max) = own.Bounds(from);
                    var (endMin, endMax) = own.Bounds(body.transform.position);
                    (min, max) = (Vector3.Min(min, endMin), Vector3.Max(max, endMax));
                    foreach (var trigger in triggers.Where(t => t.gameObject != body.gameObject))
                    {
                        var (tMin, tMax) = trigger.Bounds(trigger.transform.position);
                        if (min.x <= tMax.x && tMin.x <= max.x && min.y <= tMax.y && tMin.y <= max.y && min.z <= tMax.z && tMin.z <= max.z)
                            now.Add((own, trigger));
                    }
                }
            }
            foreach (var (own, trigger) in now.Where(p => !touching.Contains(p)))
                Tell("OnTriggerEnter", own, trigger);
            foreach (var (own, trigger) in touching.Where(p => !now.Contains(p) && p.body != null && p.trigger != null))
                Tell("OnTriggerExit", own, trigger);
            touching = now;
        }

        static void Tell(string message, Collider own, Collider trigger)
        {
            Engine.SendTo(own.gameObject, message, trigger);
            Engine.SendTo(trigger.gameObject, message, own);
        }
    }
}
