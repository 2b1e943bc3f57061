// Stand-in for Unity's engine: Rigidbody, a body that the physics step moves (drag, velocity).
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public float drag;
        public Vector3 velocity;
    }
}
