// A stand-in for the Unity engine, not Unity itself: the components that the scripts read and
// write, a camera that looks straight down, and ray casts against box colliders. Nothing is
// drawn and no physics is simulated: an object stays where a script or the host puts it.
namespace UnityEngine
{
    /// <summary>A flat picture on the screen, placed by its pixel rectangle.</summary>
    public class GUITexture : Component
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>True where the screen point falls inside the texture's rectangle.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class GUIText : Component
    {
        public string text = "";
    }

    public class Rigidbody : Component
    {
        public Vector3 position;
    }

    public class AudioClip
    {
    }

    /// <summary>There is no sound device: Play does nothing.</summary>
    public class AudioSource : Component
    {
        public void Play()
        {
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>An axis-aligned box in world space (the stand-in has no transforms).</summary>
    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size;
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        internal BoxCollider collider;
        /// <summary>The hit object's Rigidbody, or null where it has none.</summary>
        public Rigidbody rigidbody { get { return collider.gameObject.rigidbody; } }
    }

    /// <summary>
    /// An orthographic camera hung at position, looking straight down (-y): the screen's x runs
    /// along the world's x and the screen's y along the world's z.
    /// </summary>
    public class Camera : Component
    {
        public Vector3 position;
        /// <summary>Half the screen's height, in world units.</summary>
        public float orthographicSize = 5f;

        /// <summary>The first camera of the loaded scene.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in PlayerLoop.Objects)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (camera != null)
                        return camera;
                }
                return null;
            }
        }

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = new Vector3(this.position.x + (position.x - Screen.width / 2f) * UnitsPerPixel, this.position.y,
                this.position.z + (position.y - Screen.height / 2f) * UnitsPerPixel);
            return new Ray(origin, new Vector3(0, -1, 0));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3(Screen.width / 2f + (position.x - this.position.x) / UnitsPerPixel,
                Screen.height / 2f + (position.z - this.position.z) / UnitsPerPixel, this.position.y - position.y);
        }
    }

    public static class Physics
    {
        /// <summary>The nearest box collider of the loaded scene that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject o in PlayerLoop.Objects)
            {
                BoxCollider box = o.GetComponent<BoxCollider>();
                float distance;
                if (box != null && Meets(ray, box, out distance) && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { collider = box };
                }
            }
            return hitInfo.collider != null;
        }

        // The slab test: the ray is inside the box between its entry into and exit from all three slabs.
        static bool Meets(Ray ray, BoxCollider box, out float distance)
        {
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] center = { box.center.x, box.center.y, box.center.z };
            float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
            float enter = 0, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float low = center[i] - half[i] - origin[i], high = center[i] + half[i] - origin[i];
                if (direction[i] == 0)
                {
                    if (low > 0 || high < 0)
                    {
                        distance = 0;
                        return false;
                    }
                    continue;
                }
                float t1 = low / direction[i], t2 = high / direction[i];
                enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                exit = System.Math.Min(exit, System.Math.Max(t1, t2));
            }
            distance = enter;
            return enter <= exit;
        }
    }
}
