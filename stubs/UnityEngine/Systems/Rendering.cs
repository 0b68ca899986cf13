// Stand-in for Unity rendering (cameras, lights, renderers, materials, meshes, textures): keeps values, draws nothing.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public enum ComputeBufferType { Default = 0, IndirectArguments = 256 }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float farClipPlane = 1000f;
        public float orthographicSize = 5f;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public LightShadows shadows = LightShadows.None;
    }

    public class Projector : Behaviour
    {
        public float orthographicSize = 10f;
    }

    public class Renderer : Component
    {
        private Material[] shared = new Material[0];
        private bool instanced;
        private MaterialPropertyBlock block;
        public bool enabled = true;

        // Nothing is drawn; a renderer counts as seen while it is enabled on an active object.
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { shared = new Material[] { value }; instanced = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = (Material[])value.Clone(); instanced = false; }
        }

        // As in Unity, the first use copies the shared materials, so this renderer owns its own.
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    for (int i = 0; i < shared.Length; i++)
                    {
                        shared[i] = shared[i] != null ? new Material(shared[i]) : null;
                    }
                    instanced = true;
                }
                return sharedMaterial;
            }
            set { sharedMaterial = value; instanced = true; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            block = properties == null ? null : new MaterialPropertyBlock(properties);
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.CopyFrom(block);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        private Mesh own;
        public Mesh sharedMesh;

        // As in Unity, the first use copies the shared mesh, so this filter owns its own.
        public Mesh mesh
        {
            get
            {
                if (own == null || own != sharedMesh)
                {
                    own = sharedMesh != null ? new Mesh(sharedMesh) : new Mesh();
                    sharedMesh = own;
                }
                return own;
            }
            set { own = sharedMesh = value; }
        }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private static readonly Dictionary<int, float> globalFloats = new Dictionary<int, float>();

        static Shader()
        {
            EngineHost.Resetting += globalFloats.Clear;
        }

        // There are no shader assets: every name gives one shader of that name.
        public static Shader Find(string name)
        {
            Shader s;
            // An unknown name still yields a shader here, whereas Unity's Shader.Find returns null
            // when no shader has that name.
            if (!shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                shaders[name] = s;
            }
            return s;
        }

        /// <summary>
        /// Ids count up from 1 in the order names are first asked for, so the first name gets 1.
        /// The table is not cleared on EngineHost.Resetting, so a name keeps its id across resets.
        /// </summary>
        public static int PropertyToID(string name)
        {
            int id;
            if (!ids.TryGetValue(name, out id))
            {
                id = ids.Count + 1;
                ids[name] = id;
            }
            return id;
        }

        public static void SetGlobalFloat(string name, float value)
        {
            globalFloats[PropertyToID(name)] = value;
        }

        public static float GetGlobalFloat(string name)
        {
            float v;
            return globalFloats.TryGetValue(PropertyToID(name), out v) ? v : 0f;
        }
    }

    // Properties live in immutable tables, so copies made by Instantiate never share a write.
    public class Material : Object
    {
        private ImmutableDictionary<int, object> values = ImmutableDictionary<int, object>.Empty;
        private ImmutableHashSet<string> keywords = ImmutableHashSet<string>.Empty;
        public Shader shader;

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            values = source.values;
            keywords = source.keywords;
        }

        private T Get<T>(int id, T fallback)
        {
            object v;
            return values.TryGetValue(id, out v) && v is T ? (T)v : fallback;
        }

        public void SetColor(string name, Color value) { values = values.SetItem(Shader.PropertyToID(name), value); }
        public Color GetColor(string name) { return Get(Shader.PropertyToID(name), default(Color)); }
        public void SetFloat(string name, float value) { values = values.SetItem(Shader.PropertyToID(name), value); }
        public float GetFloat(string name) { return Get(Shader.PropertyToID(name), 0f); }
        public void SetTexture(string name, Texture value) { values = values.SetItem(Shader.PropertyToID(name), value); }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name), null); }
        public void SetBuffer(int nameID, ComputeBuffer value) { values = values.SetItem(nameID, value); }
        public void EnableKeyword(string keyword) { keywords = keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords = keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
    }

    public class MaterialPropertyBlock
    {
        private readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public MaterialPropertyBlock()
        {
        }

        internal MaterialPropertyBlock(MaterialPropertyBlock source)
        {
            CopyFrom(source);
        }

        internal void CopyFrom(MaterialPropertyBlock source)
        {
            floats.Clear();
            if (source != null)
            {
                foreach (KeyValuePair<int, float> f in source.floats)
                {
                    floats[f.Key] = f.Value;
                }
            }
        }

        public void SetFloat(string name, float value) { floats[Shader.PropertyToID(name)] = value; }
        public void SetInt(string name, int value) { floats[Shader.PropertyToID(name)] = value; }

        public float GetFloat(string name)
        {
            float v;
            return floats.TryGetValue(Shader.PropertyToID(name), out v) ? v : 0f;
        }
    }

    public class Mesh : Object
    {
        private Vector3[] verts = new Vector3[0];
        private Dictionary<int, List<Vector3>> uvs = new Dictionary<int, List<Vector3>>();

        public Mesh()
        {
        }

        internal Mesh(Mesh source)
        {
            name = source.name;
            verts = source.verts;
            uvs = new Dictionary<int, List<Vector3>>(source.uvs);
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])verts.Clone(); }
            set { verts = (Vector3[])value.Clone(); }
        }

        // Replaces the table rather than writing into it, so copies made by Instantiate stay apart.
        public void SetUVs(int channel, List<Vector3> values)
        {
            uvs = new Dictionary<int, List<Vector3>>(uvs);
            uvs[channel] = new List<Vector3>(values);
        }

        public void GetUVs(int channel, List<Vector3> result)
        {
            result.Clear();
            List<Vector3> v;
            if (uvs.TryGetValue(channel, out v))
            {
                result.AddRange(v);
            }
        }

        // The stand-in keeps no triangles, so there are no normals to derive and no indices.
        public void RecalculateNormals()
        {
        }

        public uint GetIndexCount(int submesh) { return 0; }
        public uint GetIndexStart(int submesh) { return 0; }
        public uint GetBaseVertex(int submesh) { return 0; }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class ComputeBuffer
    {
        private Array data;
        public int count { get; private set; }

        /// <summary>
        /// Stride and type are ignored, and neither stride nor count is checked, whereas Unity
        /// validates them when it creates the buffer.
        /// </summary>
        public ComputeBuffer(int count, int stride, ComputeBufferType type = ComputeBufferType.Default)
        {
            this.count = count;
        }

        public void SetData(Array data) { this.data = (Array)data.Clone(); }

        public void GetData(Array result)
        {
            if (data != null)
            {
                Array.Copy(data, result, Math.Min(data.Length, result.Length));
            }
        }

        public void Release() { data = null; }
    }

    // Kernels are not run: Dispatch leaves every buffer as it was set. Values live in an immutable
    // table, so copies made by Instantiate never share a write.
    public class ComputeShader : Object
    {
        private ImmutableList<string> kernels = ImmutableList<string>.Empty;
        private ImmutableDictionary<string, object> values = ImmutableDictionary<string, object>.Empty;

        public int FindKernel(string name)
        {
            // An unknown kernel name is added and given the next index, whereas Unity's FindKernel
            // throws when the shader has no kernel of that name.
            if (!kernels.Contains(name))
            {
                kernels = kernels.Add(name);
            }
            return kernels.IndexOf(name);
        }

        public void SetInt(string name, int value) { values = values.SetItem(name, value); }
        public void SetFloat(string name, float value) { values = values.SetItem(name, value); }
        public void SetVector(string name, Vector4 value) { values = values.SetItem(name, value); }
        public void SetBuffer(int kernelIndex, string name, ComputeBuffer buffer) { values = values.SetItem(kernelIndex + "/" + name, buffer); }
        public void SetBuffer(int kernelIndex, int nameID, ComputeBuffer buffer) { values = values.SetItem(kernelIndex + "/#" + nameID, buffer); }

        public void Dispatch(int kernelIndex, int threadGroupsX, int threadGroupsY, int threadGroupsZ)
        {
        }
    }

    public static class Graphics
    {
        public static void DrawMeshInstancedIndirect(Mesh mesh, int submeshIndex, Material material, Bounds bounds, ComputeBuffer bufferWithArgs, int argsOffset, MaterialPropertyBlock properties, ShadowCastingMode castShadows, bool receiveShadows)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color = Color.white;

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    public static class RenderSettings
    {
        public static AmbientMode ambientMode;
        public static float ambientIntensity;
        public static Color ambientLight;
        public static Material skybox;
        public static bool fog;
        public static FogMode fogMode;
        public static float fogDensity;
        public static Color fogColor;
        public static float fogStartDistance;
        public static float fogEndDistance;

        static RenderSettings()
        {
            Reset();
            EngineHost.Resetting += Reset;
        }

        private static void Reset()
        {
            ambientMode = AmbientMode.Skybox;
            ambientIntensity = 1f;
            ambientLight = new Color(0.212f, 0.227f, 0.259f, 1f);
            skybox = null;
            fog = false;
            fogMode = FogMode.ExponentialSquared;
            fogDensity = 0.01f;
            fogColor = Color.gray;
            fogStartDistance = 0f;
            fogEndDistance = 300f;
        }
    }

    public class Terrain : Behaviour
    {
        public bool drawInstanced;
        public float heightmapPixelError = 5f;

        // The first enabled terrain on an active object.
        public static Terrain activeTerrain
        {
            get
            {
                foreach (Terrain t in Object.FindObjectsOfType<Terrain>())
                {
                    if (t.enabled && t.gameObject.activeInHierarchy)
                    {
                        return t;
                    }
                }
                return null;
            }
        }
    }

    public class WindZone : Component
    {
        public float windMain = 1f;
        public float windPulseMagnitude = 0.5f;
        public float windPulseFrequency = 0.01f;
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}
