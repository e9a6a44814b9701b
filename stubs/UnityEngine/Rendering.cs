// Stand-in for UnityEngine's Renderer, MeshRenderer, Material, Shader, Sprite, ParticleSystem and Terrain: they hold their values.
using System;

namespace UnityEngine
{
    public class Shader : Object
    {
        Shader() { }

        public static Shader Find(string name)
        {
            // Any name yields a new Shader here, while Unity returns null for a shader it cannot
            // find.
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            name = source.name;
        }

        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Sprite : Object
    {
        Sprite() { }
    }

    public class Renderer : Component
    {
        bool enabledValue = true;

        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
        public Material material { get; set; }
        /// <summary>
        /// Shares material's storage here, while in Unity reading material clones the shared one
        /// first.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }

        internal override bool IsEnabled() { return enabledValue; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class ParticleSystem : Component
    {
        [NonSerialized] bool playing;

        public bool isPlaying { get { return playing; } }
        public void Play() { playing = true; }
        public void Play(bool withChildren) { playing = true; }
        public void Stop() { playing = false; }
        public void Stop(bool withChildren) { playing = false; }
    }

    public sealed class Terrain : Behaviour
    {
        public bool drawTreesAndFoliage { get; set; } = true;
    }
}
