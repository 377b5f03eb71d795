// Stand-in for the Unity engine's built-in components and assets (Camera, Renderer, Material,
// Mesh, MeshFilter, Collider, BoxCollider, GUITexture). Nothing is drawn: they hold the state that
// the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// Set by whoever builds the scene.
        /// </summary>
        public static Camera main;

        public float aspect;
        public bool orthographic;
        public float orthographicSize;
        public Rect rect;
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public int renderQueue;

        public Material()
        {
        }

        public Material(Material source)
        {
            this.offsets = new Dictionary<string, Vector2>(source.offsets);
            this.mainTextureScale = source.mainTextureScale;
            this.renderQueue = source.renderQueue;
        }

        public Vector2 mainTextureOffset
        {
            get { return this.offsets.GetValueOrDefault("_MainTex"); }
            set { this.SetTextureOffset("_MainTex", value); }
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            this.offsets[propertyName] = offset;
        }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// The material that every renderer holding it shares.
        /// </summary>
        public Material sharedMaterial = new Material();
        private Material own;

        /// <summary>
        /// This renderer's own copy of its shared material, made on first use.
        /// </summary>
        public Material material
        {
            get
            {
                if (this.own == null)
                {
                    this.own = new Material(this.sharedMaterial);
                    this.sharedMaterial = this.own;
                }
                return this.own;
            }
        }
    }

    public class Mesh : Object
    {
        public Bounds bounds;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size;
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;

        /// <summary>
        /// True when the screen point lies inside pixelInset.
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            return screenPosition.x >= this.pixelInset.x && screenPosition.x < this.pixelInset.x + this.pixelInset.width
                && screenPosition.y >= this.pixelInset.y && screenPosition.y < this.pixelInset.y + this.pixelInset.height;
        }
    }
}
