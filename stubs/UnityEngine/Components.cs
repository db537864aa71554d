// Stand-in for the Unity engine (not Unity itself): the built-in components and assets the game's
// scripts use. There is no renderer, mixer or physics engine; Engine.cs does what the frame needs.

namespace UnityEngine
{
    /// <summary>Art is a blank placeholder: a sprite is only its name.</summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public int sortingOrder;
        internal bool visible;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;

        /// <summary>Records the play (clip and volume) for the host to report.</summary>
        public void Play() => Engine.Played.Add((clip == null ? "" : clip.name, volume));
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>With a mass of 1, the force is added to the velocity that each frame moves the body by.</summary>
        public void AddForce(Vector2 force)
        {
            velocity.x += force.x;
            velocity.y += force.y;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>Half the view's height in world units, and its width over its height.</summary>
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                var cameras = FindObjectsOfType(typeof(Camera));
                return cameras.Length > 0 ? (Camera)cameras[0] : null;
            }
        }

        /// <summary>(0, 0) is the view's bottom left and (1, 1) its top right.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x * 2f - 1f) * orthographicSize * aspect,
                centre.y + (position.y * 2f - 1f) * orthographicSize, centre.z + position.z);
        }

        internal bool Sees(Transform target)
        {
            Vector3 centre = transform.position;
            float halfWidth = orthographicSize * aspect + target.localScale.x / 2f;
            float halfHeight = orthographicSize + target.localScale.y / 2f;
            return System.Math.Abs(target.position.x - centre.x) <= halfWidth && System.Math.Abs(target.position.y - centre.y) <= halfHeight;
        }
    }
}
