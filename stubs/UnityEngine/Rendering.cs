// Stand-in for Unity's rendering: assets (Material, Texture, Sprite, Mesh, Font, AudioClip),
// renderers, Camera, Light and ParticleSystem keep the values the scripts set and draw nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>An asset: blank here, named after the field that holds it.</summary>
    public class Asset : Object { }

    public class Texture : Asset { public int width { get; set; } = 1; public int height { get; set; } = 1; }
    public class Texture2D : Texture { }
    public class Sprite : Asset { public Texture2D texture { get; set; } }
    public class Font : Asset { }
    public class Shader : Asset { }
    public class AudioClip : Asset { public float length { get; set; } = 1; }

    public class Mesh : Asset
    {
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
        public readonly List<string> blendShapeNames = new List<string>();
        public int GetBlendShapeIndex(string shapeName) => blendShapeNames.IndexOf(shapeName);
    }

    public class Material : Asset
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Material source) { name = source.name; foreach (var kv in source.props) props[kv.Key] = kv.Value; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        T Get<T>(string key, T fallback) => props.TryGetValue(key, out var v) ? (T)v : fallback;
        public Color GetColor(string n) => Get(n, Color.white);
        public void SetColor(string n, Color c) => props[n] = c;
        public void SetFloat(string n, float f) => props[n] = f;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public void SetTexture(string n, Texture t) => props[n] = t;
        public Vector2 GetTextureOffset(string n) => Get(n + "_ST_offset", Vector2.zero);
        public void SetTextureOffset(string n, Vector2 o) => props[n + "_ST_offset"] = o;
    }

    public class Renderer : Component
    {
        Material[] materials_ = { new Material { name = "Default-Material" } };
        // As in Unity, reading material or materials gives this renderer its own copies the first
        // time, so a change doesn't reach the other renderers that share the asset.
        [System.NonSerialized] bool own;
        public bool enabled { get; set; } = true;
        public Material material { get { Own(); return materials_[0]; } set { materials_[0] = value; own = true; } }
        public Material[] materials { get { Own(); return (Material[])materials_.Clone(); } set { materials_ = (Material[])value.Clone(); own = true; } }
        void Own()
        {
            if (own) return;
            own = true;
            materials_ = System.Array.ConvertAll(materials_, m => m == null ? null : new Material(m) { name = m.name + " (Instance)" });
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public Mesh sharedMesh { get; set; } = new Mesh();
        public void SetBlendShapeWeight(int index, float value) { if (index >= 0) weights[index] = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity's Camera.main returns the first enabled camera tagged MainCamera; this stub checks
        /// the tag only, so a disabled camera with that tag can still be returned.
        /// </summary>
        public static Camera main => Player.Live().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.tag == "MainCamera");
    }


    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
        public float shadowStrength { get; set; } = 1;
        public Color color { get; set; } = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Pause leaves the same state as Stop here; Unity keeps a paused system apart, with
        /// isPaused true and Play resuming it, and this stub has no state for that.
        /// </summary>
        public void Pause() => isPlaying = false;
        internal readonly MainModule main_ = new MainModule();
        internal readonly EmissionModule emission_ = new EmissionModule();
        public MainModule main => main_;
        public EmissionModule emission => emission_;

        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float c) { constant = c; }
            public static implicit operator MinMaxCurve(float c) => new MinMaxCurve(c);
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color c) { color = c; }
            public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient(c);
        }
        // Unity's modules are handles onto the system: setting a value on a copy changes the system.
        public class MainModule
        {
            public MinMaxCurve startSpeed { get; set; } = 5;
            public MinMaxCurve startSize { get; set; } = 1;
            public bool loop { get; set; } = true;
        }
        public class EmissionModule
        {
            public bool enabled { get; set; } = true;
            public MinMaxCurve rateOverTime { get; set; } = 10;
        }
    }
}
