// Stand-in for Unity's rendering objects: Texture, Texture2D, Shader, Material, Renderer, MeshRenderer, Sprite, SpriteRenderer, Screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            name = "";
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader of that name here, where Unity's Find returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    /// <summary>
    /// Colours are kept by property name; "_Color" is the main colour.
    /// </summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Shader shader;
        public int renderQueue = 2000;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            colors = new Dictionary<string, Color>(source.colors);
            name = source.name;
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            return colors.TryGetValue(propertyName, out c) ? c : new Color(0f, 0f, 0f, 0f);
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        internal override Object CloneObject()
        {
            return new Material(this);
        }
    }

    /// <summary>
    /// material and materials hand out copies owned by this renderer, made on first access, as Unity does;
    /// sharedMaterial is the assigned object itself.
    /// </summary>
    public class Renderer : Component
    {
        [SerializeField]
        Material[] mMaterials = new Material[0];
        readonly List<Material> instances = new List<Material>();

        public Material sharedMaterial
        {
            get { return mMaterials.Length > 0 ? mMaterials[0] : null; }
            set
            {
                if (mMaterials.Length == 0)
                {
                    mMaterials = new Material[1];
                }
                mMaterials[0] = value;
            }
        }

        public Material material
        {
            get
            {
                if (mMaterials.Length == 0)
                {
                    return null;
                }
                return Instance(0);
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                Material[] list = new Material[mMaterials.Length];
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = Instance(i);
                }
                return list;
            }
            set { mMaterials = (Material[])value.Clone(); }
        }

        Material Instance(int index)
        {
            Material m = mMaterials[index];
            if (m != null && !instances.Contains(m))
            {
                m = new Material(m) { name = m.name + " (Instance)" };
                instances.Add(m);
                mMaterials[index] = m;
            }
            return m;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Sprite : Object
    {
        internal Sprite()
        {
        }

        /// <summary>
        /// A sprite showing the rect of the texture; it takes the texture's name.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The rect and pivot are dropped here, where Unity's sprite keeps them as its rect and
            // pivot along with the texture.
            return new Sprite { name = texture.name };
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    /// <summary>
    /// The size is the host's to set.
    /// </summary>
    public static class Screen
    {
        /// <summary>
        /// These stay 1920 by 1080 until the host sets them, where in Unity they are read-only and
        /// report the actual screen.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }
}
