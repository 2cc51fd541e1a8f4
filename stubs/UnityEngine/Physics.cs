// Stand-in for the Unity engine, not Unity itself: the camera's rays and a physics of box colliders
// only (axis-aligned, rotation and scale ignored), enough for the player's clicks.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>
        /// Without a mask every layer is tested, layer 2 included; Unity's default mask leaves out
        /// the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, ~0);

        // The nearest active box on one of the mask's layers within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
                Vector3 o = ray.origin, d = ray.direction, c = box.transform.position + box.center, h = box.size / 2;
                // Starting near at 0 makes a ray that begins inside a box hit it at its origin,
                // whereas Unity's raycasts miss colliders they start inside.
                float near = 0, far = maxDistance;
                if (Slab(o.x, d.x, c.x - h.x, c.x + h.x, ref near, ref far) &&
                    Slab(o.y, d.y, c.y - h.y, c.y + h.y, ref near, ref far) &&
                    Slab(o.z, d.z, c.z - h.z, c.z + h.z, ref near, ref far))
                {
                    maxDistance = near;
                    hitInfo = new RaycastHit { point = o + d * near, collider = box };
                    found = true;
                }
            }
            return found;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-8f) return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }

    // A perspective camera on a fixed screen of pixelWidth x pixelHeight.
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public int pixelWidth = 800, pixelHeight = 600;

        /// <summary>
        /// The first active camera found, not the one tagged MainCamera as in Unity.
        /// </summary>
        public static Camera main => Object.FindObjectOfType<Camera>();

        float Tan => (float)Math.Tan(fieldOfView * Math.PI / 360);

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float aspect = (float)pixelWidth / pixelHeight;
            var local = new Vector3((2 * pos.x / pixelWidth - 1) * Tan * aspect, (2 * pos.y / pixelHeight - 1) * Tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float aspect = (float)pixelWidth / pixelHeight;
            return new Vector3((p.x / (p.z * Tan * aspect) + 1) * pixelWidth / 2, (p.y / (p.z * Tan) + 1) * pixelHeight / 2, p.z);
        }
    }
}
