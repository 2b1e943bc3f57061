// Stand-in for Unity's engine: Collider and BoxCollider, an axis-aligned box at the object's position plus its
// centre. Only triggers are tested (see Physics).
namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool isTrigger;

        internal abstract (Vector3 min, Vector3 max) Bounds(Vector3 position);
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal override (Vector3 min, Vector3 max) Bounds(Vector3 position) =>
            (position + center - size / 2, position + center + size / 2);
    }
}
