// Stand-in for the Unity engine (not Unity's code): plain values, and a ray
// test against the colliders' boxes in place of a physics engine.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Prints each part in full, e.g. (100, 400, 0); Unity's Vector3.ToString rounds each part
        /// to a fixed number of decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0}, y:{1}, width:{2}, height:{3})", x, y, width, height);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        // The nearest collider of an active object that the ray meets within the distance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            foreach (GameObject o in Engine.objects)
            {
                Collider collider = o.active ? o.GetComponent<Collider>() : null;
                if (collider == null) continue;
                float d = enters(ray, o.transform.localPosition, collider.size);
                if (d >= 0f && d <= distance && (hitInfo.collider == null || d < hitInfo.distance))
                {
                    hitInfo.collider = collider;
                    hitInfo.distance = d;
                }
            }
            return hitInfo.collider != null;
        }

        // How far along the ray it enters the box, or -1 when it misses.
        static float enters(Ray ray, Vector3 centre, Vector3 size)
        {
            float[] origin = { ray.origin.x - centre.x, ray.origin.y - centre.y, ray.origin.z - centre.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] half = { size.x / 2f, size.y / 2f, size.z / 2f };
            float near = 0f, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (direction[i] == 0f)
                {
                    if (Math.Abs(origin[i]) > half[i]) return -1f;
                    continue;
                }
                float a = (-half[i] - origin[i]) / direction[i];
                float b = (half[i] - origin[i]) / direction[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            return near <= far ? near : -1f;
        }
    }
}
