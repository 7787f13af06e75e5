// A plain stand-in for Unity: only what the Runtime scripts and their host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class ExecuteInEditMode : Attribute;

    public struct Vector2;

    public record struct Vector4(float x, float y, float z, float w);

    public class Object
    {
        internal static readonly List<Component> s_Loaded = new();

        public static T FindObjectOfType<T>() where T : Object => s_Loaded.Where(c => c.gameObject._active).OfType<T>().FirstOrDefault();

        /// <summary>
        /// Any non-null reference counts as true here, unlike Unity, where a destroyed object also
        /// compares false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> _components = new();
        internal bool _active = true;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            s_Loaded.Add(component);
            Send(component, "OnEnable");
            // Start runs at once inside AddComponent, unlike Unity, which defers it until before
            // the first frame update.
            Send(component, "Start");
            return component;
        }

        public void SetActive(bool value)
        {
            _active = value;
            foreach (var component in _components)
            {
                Send(component, value ? "OnEnable" : "OnDisable");
            }
        }

        private static void Send(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject._components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component;

    public class Renderer : Component
    {
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset;
    }

    public class MeshRenderer : Renderer;

    public struct LOD
    {
        public Renderer[] renderers;
    }

    public class LODGroup : Component
    {
        private LOD[] _lods;

        public LOD[] GetLODs() => _lods;

        public void SetLODs(LOD[] lods) => _lods = lods;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene;

    public static class SceneManager
    {
        private static Scene s_Active;

        public static event Action<Scene, Scene> activeSceneChanged;

        public static void SetActiveScene(Scene scene) => activeSceneChanged?.Invoke(s_Active, s_Active = scene);
    }
}
