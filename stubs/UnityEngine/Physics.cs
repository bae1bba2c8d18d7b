// Stand-in for Unity's Rigidbody, Collider, Camera, Ray, RaycastHit and Physics: boxes, rays and an
// orthographic camera over a 960 x 640 screen, one world unit a pixel.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    /// <summary>A box around the object's position; the host sets its size.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            for (int i = 0; i < 3; i++)
                if (System.Math.Abs(a[i] - b[i]) >= (size[i] + other.size[i]) / 2f) return false;
            return true;
        }

        /// <summary>The distance along the ray to this box, by the slab method.</summary>
        internal bool Hit(Ray ray, out float distance)
        {
            // Because near starts at 0, a box that holds the ray's origin counts as hit at
            // distance 0; Unity's raycasts do not detect colliders that the ray starts inside.
            float near = 0f, far = float.PositiveInfinity;
            Vector3 centre = transform.position;
            for (int i = 0; i < 3; i++)
            {
                float min = centre[i] - size[i] / 2f, max = centre[i] + size[i] / 2f;
                float origin = ray.origin[i], direction = ray.direction[i];
                if (direction == 0f)
                {
                    if (origin < min || origin > max) { distance = 0f; return false; }
                    continue;
                }
                float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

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

    public static class Physics
    {
        /// <summary>The nearest box that the ray meets within distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider collider in Host.Live(typeof(Collider)))
            {
                float d;
                if (collider.Hit(ray, out d) && d <= distance && (!found || d < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = collider, distance = d };
                    found = true;
                }
            }
            return found;
        }
    }

    /// <summary>Orthographic, centred on its position, looking along +z.</summary>
    public class Camera : Component
    {
        public const float Width = 960f, Height = 640f;

        /// <summary>
        /// Gives the first Camera that Host.Live yields, whatever its tag, while Unity's gives the
        /// first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return (Camera)Object.FindObjectOfType(typeof(Camera)); } }

        /// <summary>
        /// This is always 960 here, not the width of the camera's real viewport as in Unity.
        /// </summary>
        public float pixelWidth { get { return Width; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(position.x - Width / 2f + c.x, position.y - Height / 2f + c.y, position.z + c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(position.x - c.x + Width / 2f, position.y - c.y + Height / 2f, position.z - c.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 screen = WorldToScreenPoint(position);
            return new Vector3(screen.x / Width, screen.y / Height, screen.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), new Vector3(0f, 0f, 1f));
        }
    }
}
