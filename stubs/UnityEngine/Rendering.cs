// Stand-in for the engine (Unity): renderers, meshes and materials. Nothing is drawn; they keep
// what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Material source)
        {
            name = source.name;
            foreach (KeyValuePair<string, Color> pair in source.colors)
                colors[pair.Key] = pair.Value;
        }

        internal Material()
        {
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color c;
            return colors.TryGetValue(name, out c) ? c : Color.clear;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }

        public int subMeshIndex { get; set; }
    }

    public sealed class Mesh : Object
    {
        public int subMeshCount { get; set; } = 1;

        /// <summary>Keeps one sub-mesh a part, or one in all when they are merged.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }

    public class Renderer : Component
    {
        [SerializeField]
        Material[] shared = new Material[0];

        [SerializeField]
        int m_SortingOrder;

        bool instanced;

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { shared = new[] { value }; instanced = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = (Material[])value.Clone(); instanced = false; }
        }

        /// <summary>The renderer's own copies of its materials, made on first use.</summary>
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    for (int i = 0; i < shared.Length; i++)
                        if (shared[i] != null)
                            shared[i] = new Material(shared[i]);
                    instanced = true;
                }
                return (Material[])shared.Clone();
            }
            set
            {
                shared = (Material[])value.Clone();
                instanced = true;
            }
        }

        public Material material
        {
            get
            {
                Material[] m = materials;
                return m.Length > 0 ? m[0] : null;
            }
            set { materials = new[] { value }; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        [SerializeField]
        Mesh m_Mesh;

        [SerializeField]
        Transform[] m_Bones = new Transform[0];

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        public Transform[] bones
        {
            get { return m_Bones; }
            set { m_Bones = value; }
        }
    }
}
