// Stand-in for Unity's built-in components and assets: Camera, Rigidbody2D, Collider2D, BoxCollider2D,
// Physics2D (point casts), AudioSource (there is no sound device) and Sprite (blank: no art here).
namespace UnityEngine
{
    public class Camera : Component
    {
        // The Camera on the first active scene object tagged MainCamera, as in Unity.
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // Screen and world are the same space here.
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    // Moves its object by velocity each frame (units per second); no gravity, no collisions.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Collider2D : Component
    {
        public Vector2 offset { get; set; }
    }

    // A box of size (default 1×1) around the transform's position plus offset, scaled by localScale.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal bool Contains(Vector2 point)
        {
            Vector3 scale = transform.localScale;
            Vector2 center = (Vector2)transform.position + offset;
            return System.Math.Abs(point.x - center.x) <= System.Math.Abs(size.x * scale.x) / 2
                && System.Math.Abs(point.y - center.y) <= System.Math.Abs(size.y * scale.y) / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        // Only the point cast src/ uses: the first active scene object (in creation order) whose BoxCollider2D
        // holds origin; direction and distance are not used.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity)
        {
            foreach (GameObject g in Engine.SceneObjects)
                if (g.activeInHierarchy)
                    foreach (BoxCollider2D box in g.GetComponents<BoxCollider2D>())
                        if (box.Contains(origin)) return new RaycastHit2D { collider = box };
            return new RaycastHit2D();
        }
    }

    // No device: it only keeps its state. isPlaying is true from Play until Stop.
    public class AudioSource : Component
    {
        public bool loop, mute;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object { }
}
