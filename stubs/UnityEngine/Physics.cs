// Stand-in for the Unity engine (not Unity's code): colliders and Physics.OverlapSphere on their real shapes.
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public Bounds bounds => new Bounds(transform.TransformPoint(LocalCenter));

        internal abstract Vector3 LocalCenter { get; }

        // The point of the collider nearest to a world point.
        internal abstract Vector3 ClosestPoint(Vector3 point);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal override Vector3 LocalCenter => center;

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 scale = transform.lossyScale;
            float worldRadius = radius * System.Math.Max(System.Math.Abs(scale.x), System.Math.Max(System.Math.Abs(scale.y), System.Math.Abs(scale.z)));
            Vector3 offset = point - bounds.center;
            float distance = offset.magnitude;
            return distance <= worldRadius ? point : bounds.center + offset * (worldRadius / distance);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = new Vector3(1, 1, 1);

        internal override Vector3 LocalCenter => center;

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 local = transform.InverseTransformPoint(point);
            Vector3 clamped = new Vector3(
                Mathf.Clamp(local.x, center.x - size.x / 2, center.x + size.x / 2),
                Mathf.Clamp(local.y, center.y - size.y / 2, center.y + size.y / 2),
                Mathf.Clamp(local.z, center.z - size.z / 2, center.z + size.z / 2));
            return transform.TransformPoint(clamped);
        }
    }

    public static class Physics
    {
        // The colliders of active scene objects whose shape meets the sphere.
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> hits = new List<Collider>();
            foreach (GameObject gameObject in GameObject.all)
            {
                // Collider has no enabled flag in this stub, so every collider on an active object
                // counts; Unity skips disabled colliders.
                if (!gameObject.activeInHierarchy) continue;
                foreach (Component component in gameObject.components)
                {
                    if (component is Collider collider && (collider.ClosestPoint(position) - position).magnitude <= radius)
                    {
                        hits.Add(collider);
                    }
                }
            }
            return hits.ToArray();
        }
    }
}
