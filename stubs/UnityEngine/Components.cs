// Stand-in for UnityEngine's built-in components and settings that hold what is set on them:
// Animator (with the scene's animation events), Animation, AudioSource, AudioClip, AudioListener,
// ParticleSystem, Light, Renderer, Material, Camera, Canvas, CanvasGroup, Sprite, RenderSettings,
// QualitySettings, Screen, Cursor, Gizmos and the inspector attributes. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height = 8)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    /// <summary>An asset placeholder: it has only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
        }

        public void SetFloat(string propertyName, float value) => floats[propertyName] = value;

        public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out float v) ? v : 0f;

        public void SetColor(string propertyName, Color value) => colors[propertyName] = value;

        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color v) ? v : default;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;

        /// <summary>The renderer's own copy of its material, made on first use, as in Unity.</summary>
        public Material material
        {
            get
            {
                if (sharedMaterial != null && !ownsMaterial)
                {
                    sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
                    ownsMaterial = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                ownsMaterial = false;
            }
        }

        [NonSerialized] bool ownsMaterial;
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>Animator parameters; Play and SetTrigger also run the animation events the host gave the state.</summary>
    public class Animator : Behaviour
    {
        public bool applyRootMotion;
        public float speed = 1f;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly List<(string state, float time, string function)> events = new List<(string, float, string)>();
        [NonSerialized] readonly List<(float at, string function)> pending = new List<(float, string)>();

        /// <summary>The last state played or trigger set.</summary>
        public string currentState { get; private set; } = "";

        /// <summary>Host side: the scene's animation data calls function on this object's scripts time seconds into state.</summary>
        public void AddEvent(string state, float time, string function) => events.Add((state, time, function));

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;

        public void SetFloat(string name, float value) => parameters[name] = value;

        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;

        public void SetTrigger(string name)
        {
            parameters[name] = true;
            Enter(name);
        }

        public void Play(string stateName) => Enter(stateName);

        void Enter(string state)
        {
            currentState = state;
            foreach (var e in events.Where(e => e.state == state))
            {
                pending.Add((Time.time + e.time, e.function));
            }
        }

        internal override void EngineUpdate()
        {
            foreach (var p in pending.ToArray())
            {
                if (Time.time >= p.at - 1e-4f)
                {
                    pending.Remove(p);
                    foreach (MonoBehaviour m in gameObject.GetComponents<MonoBehaviour>())
                    {
                        Engine.Send(m, p.function);
                    }
                }
            }
        }
    }

    /// <summary>The legacy Animation: Play runs the named clip for clipLength seconds.</summary>
    public class Animation : Behaviour
    {
        public float clipLength = 0.5f;
        [NonSerialized] float playingUntil = -1;

        public bool isPlaying => Time.time < playingUntil;

        public bool Play(string animation)
        {
            playingUntil = Time.time + clipLength;
            return true;
        }
    }

    /// <summary>Plays nothing; it is "playing" from Play until Stop, or until a non-looping clip's length has passed.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        [NonSerialized] bool playing;
        [NonSerialized] bool paused;
        [NonSerialized] float startAt;

        public bool isPlaying => playing && !paused && Time.time >= startAt;

        public void Play() => PlayDelayed(0f);

        public void PlayDelayed(float delay)
        {
            playing = true;
            paused = false;
            startAt = Time.time + delay;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
        }

        public void Pause() => paused = playing;

        public void UnPause() => paused = false;

        internal override void EngineUpdate()
        {
            if (playing && !paused && !loop && clip != null && Time.time >= startAt + clip.length / Math.Max(Math.Abs(pitch), 0.01f))
            {
                playing = false;
            }
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    /// <summary>Plays for duration seconds (or until stopped when looping); stopped particles live for lifetime seconds more.</summary>
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public float lifetime = 1f;
        public bool loop;
        [NonSerialized] bool playing;
        [NonSerialized] float startedAt;
        [NonSerialized] float stoppedAt = float.NegativeInfinity;

        public bool isPlaying => playing && (loop || Time.time < startedAt + duration);

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void Stop() => Stop(true);

        public void Stop(bool withChildren)
        {
            if (isPlaying)
            {
                stoppedAt = Time.time;
            }
            playing = false;
        }

        public bool IsAlive(bool withChildren = true)
        {
            if (isPlaying)
            {
                return true;
            }
            float end = playing ? startedAt + duration : stoppedAt;
            return Time.time < end + lifetime;
        }
    }

    public enum LightShadows
    {
        None,
        Hard,
        Soft
    }

    public enum LightRenderMode
    {
        Auto,
        ForcePixel,
        ForceVertex
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
        public LightShadows shadows;
        public LightRenderMode renderMode;
    }

    public static class RenderSettings
    {
        public static float fogDensity;
        public static float ambientIntensity = 1f;
        public static Material skybox;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public struct Resolution
    {
        public int width;
        public int height;

        public override string ToString() => width + " x " + height;
    }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static int width = 1920;
        public static int height = 1080;

        /// <summary>The display's modes, as the host's display offers them.</summary>
        public static Resolution[] resolutions =
        {
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1600, height = 900 },
            new Resolution { width = 1920, height = 1080 },
        };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    /// <summary>Draws nothing; it counts what was drawn, for the host and tests.</summary>
    public static class Gizmos
    {
        public static Color color = Color.white;
        public static int linesDrawn;
        public static int spheresDrawn;

        public static void DrawLine(Vector3 from, Vector3 to) => linesDrawn++;

        public static void DrawSphere(Vector3 center, float radius) => spheresDrawn++;
    }
}
