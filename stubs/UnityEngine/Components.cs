// Stand-in for the Unity engine (not the engine): the built-in components that the scripts use.
// No drawing and no real physics: bodies move by their velocity, colliders are boxes.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        bool sleeping;

        /// <summary>Mass 1, over one physics step of 0.02 s.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
            sleeping = false;
        }

        public bool IsSleeping() => sleeping;

        public void WakeUp() => sleeping = false;

        internal void Step(float dt)
        {
            transform.Translate(velocity.x * dt, velocity.y * dt, 0);
            sleeping = velocity.x == 0 && velocity.y == 0;
        }
    }

    /// <summary>A box of the given size around the object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2
                && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.scene.Find(o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2();
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };

        public Material material => materials[0];
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }
}
