// Stand-in for the Unity player loop: the lifecycle messages in Unity's order, coroutines, Time,
// scene loading by registered name, Application, PlayerPrefs, Debug and JsonUtility. The host and
// the tests drive it through Engine (run frames) and SceneManager.RegisterScene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The frame loop that Unity runs; the host and the tests call it.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Action> frameTickers = new List<Action>();
        static readonly List<(Object target, float at)> pendingDestroy = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pendingScene;
        internal static (string name, AsyncOperation op)? pendingAsync;
        static bool building;
        static float fixedTime;

        /// <summary>Every live object, in creation order, prefabs included (for the host and tests).</summary>
        public static IEnumerable<GameObject> Objects => objects.ToArray();

        /// <summary>True once Application.Quit has run its OnApplicationQuit messages.</summary>
        public static bool HasQuit { get; private set; }

        /// <summary>Marks a built object as an asset (a prefab): outside the scene, it never runs, and Instantiate copies it.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.isPrefab = true;
            return go;
        }

        /// <summary>Runs one frame: a pending scene load, Start, FixedUpdate with triggers, Update, coroutines, tweens, then Destroy.</summary>
        public static void RunFrame()
        {
            if (HasQuit)
            {
                return;
            }
            if (pendingAsync is var (asyncName, op) && op != null)
            {
                op.progress = Math.Min(0.9f, op.progress + 0.45f);
                if (op.progress >= 0.9f)
                {
                    pendingAsync = null;
                    SwitchScene(asyncName);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                SwitchScene(name);
            }
            Input.BeginFrame();
            Time.frameCount++;
            Time.time += Time.deltaTime;
            Time.unscaledTime += Time.unscaledDeltaTime;

            bool startedAny = true;
            while (startedAny)
            {
                startedAny = false;
                foreach (MonoBehaviour b in Running<MonoBehaviour>())
                {
                    if (!b.started)
                    {
                        b.started = true;
                        startedAny = true;
                        if (Send(b, "Start") is IEnumerator routine)
                        {
                            b.StartCoroutine(routine);
                        }
                    }
                }
            }

            fixedTime += Time.deltaTime;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6f && Time.timeScale > 0)
            {
                fixedTime -= Time.fixedDeltaTime;
                foreach (Component c in Running<Component>())
                {
                    if (c is MonoBehaviour b)
                    {
                        if (b.started)
                        {
                            Send(b, "FixedUpdate");
                        }
                    }
                    else
                    {
                        c.EngineFixedUpdate();
                    }
                }
                Physics.UpdateTriggers();
            }

            foreach (Component c in Running<Component>())
            {
                if (c is MonoBehaviour b)
                {
                    if (b.started)
                    {
                        Send(b, "Update");
                    }
                }
                else
                {
                    c.EngineUpdate();
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
                {
                    foreach (Coroutine co in b.coroutines.ToArray())
                    {
                        co.Tick();
                    }
                }
            }
            foreach (Action tick in frameTickers.ToArray())
            {
                tick();
            }
            foreach (var (target, at) in pendingDestroy.ToArray())
            {
                if (at <= Time.time + 1e-5f)
                {
                    pendingDestroy.Remove((target, at));
                    DestroyNow(target);
                }
            }
            if (Application.quitRequested)
            {
                foreach (MonoBehaviour b in Running<MonoBehaviour>(false))
                {
                    Send(b, "OnApplicationQuit");
                }
                HasQuit = true;
            }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !HasQuit; i++)
            {
                RunFrame();
            }
        }

        /// <summary>Runs frames until the given seconds of game time have passed (at least one frame).</summary>
        public static void RunSeconds(float seconds)
        {
            float end = Time.unscaledTime + seconds;
            do
            {
                RunFrame();
            }
            while (Time.unscaledTime < end - 1e-4f && !HasQuit);
        }

        /// <summary>Clears every object, scene, setting and clock, as a fresh start of the game.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                MarkDestroyed(go);
            }
            objects.Clear();
            frameTickers.Clear();
            pendingDestroy.Clear();
            scenes.Clear();
            pendingScene = null;
            pendingAsync = null;
            HasQuit = false;
            Application.quitRequested = false;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            Time.time = 0;
            Time.unscaledTime = 0;
            Time.frameCount = 0;
            SceneManager.activeScene = default;
            PlayerPrefs.Reload();
            Input.Reset();
            Physics.Reset();
        }

        /// <summary>Active, enabled components of active objects, in creation order.</summary>
        static List<T> Running<T>(bool enabledOnly = true) where T : Component
        {
            var list = new List<T>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (T c in go.components.OfType<T>())
                {
                    if (!c.destroyed && (!enabledOnly || !(c is Behaviour b) || b.enabled))
                    {
                        list.Add(c);
                    }
                }
            }
            return list;
        }

        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo cached))
            {
                return cached;
            }
            MethodInfo found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (found != null)
                {
                    break;
                }
            }
            messages[(type, name)] = found;
            return found;
        }

        /// <summary>Calls a message on a script if it declares it; an exception is logged, as Unity does.</summary>
        internal static object Send(Component c, string message, params object[] args)
        {
            MethodInfo method = FindMessage(c.GetType(), message);
            if (method == null || c.destroyed)
            {
                return null;
            }
            try
            {
                return method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>Awake and OnEnable for an object that became active, and its children.</summary>
        internal static void Activate(GameObject go, bool children = true)
        {
            if (building || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
            {
                if (!go.activeInHierarchy || b.destroyed)
                {
                    return;
                }
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
                if (b.enabled && !b.enableCalled && go.activeInHierarchy && !b.destroyed)
                {
                    b.enableCalled = true;
                    Send(b, "OnEnable");
                }
            }
            if (children)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Activate(child.gameObject);
                }
            }
        }

        /// <summary>OnDisable for an object that became inactive, and its children; its coroutines stop.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
            {
                Disable(b);
                (b as MonoBehaviour)?.StopAllCoroutines();
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Deactivate(child.gameObject);
            }
        }

        internal static void Disable(Behaviour b)
        {
            if (b.enableCalled)
            {
                b.enableCalled = false;
                Send(b, "OnDisable");
            }
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            pendingDestroy.Add((target, Time.time + delay));
        }

        static void DestroyNow(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            if (target is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    Deactivate(go);
                }
                go.transform.parent?.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (target is Component c)
            {
                if (c is Behaviour b)
                {
                    Disable(b);
                    (b as MonoBehaviour)?.StopAllCoroutines();
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                target.destroyed = true;
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        static void SwitchScene(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' is not registered");
                return;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.keptAcrossScenes)
                {
                    DestroyNow(go);
                }
            }
            pendingDestroy.RemoveAll(p => p.target.destroyed);
            SceneManager.activeScene = new Scene { name = name };
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && !go.destroyed)
                {
                    Activate(go);
                }
            }
        }

        /// <summary>Instantiate: clones the hierarchy with its components and serialized fields; references into the original point to the clone.</summary>
        internal static T Clone<T>(T original, Transform parent, Vector3? position, Quaternion? rotation, bool worldSpace) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // An object that is neither a GameObject nor a Component, such as a
                // ScriptableObject, is returned unchanged here, so the caller shares the original
                // instance. Unity's Instantiate makes a new copy of such an object.
                return original;
            }
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneObject(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToArray())
            {
                if (pair.Key is Component from)
                {
                    CopyFields(from, pair.Value, map);
                    CopyListeners(from, pair.Value, map);
                }
            }
            Transform t = copy.transform;
            if (parent != null)
            {
                t.SetParent(parent, false);
                if (worldSpace && position == null)
                {
                    t.position = source.transform.position;
                    t.rotation = source.transform.rotation;
                }
            }
            if (position != null)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            Activate(copy);
            return original is GameObject ? copy as T : (T)map[original];
        }

        /// <summary>A cloned control keeps the listeners its scene gave it; those bound to parts of the original, or capturing them, are bound to the clone's parts.</summary>
        static void CopyListeners(Component from, Object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(from) is Events.UnityEventBase e && f.GetValue(to) is Events.UnityEventBase copy)
                {
                    copy.listeners.AddRange(e.listeners.Select(d => Rebind(d, map)));
                }
            }
        }

        static Delegate Rebind(Delegate d, Dictionary<Object, Object> map)
        {
            object target = Retarget(d.Target, map);
            return ReferenceEquals(target, d.Target) ? d : Delegate.CreateDelegate(d.GetType(), target, d.Method);
        }

        static object Retarget(object target, Dictionary<Object, Object> map)
        {
            if (target is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (target == null || !target.GetType().IsDefined(typeof(CompilerGeneratedAttribute), false))
            {
                return target;
            }
            object copy = RuntimeHelpers.GetUninitializedObject(target.GetType());
            bool changed = false;
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = f.GetValue(target);
                object moved = value is Delegate d ? Rebind(d, map) : Retarget(value, map);
                changed |= !ReferenceEquals(value, moved);
                f.SetValue(copy, moved);
            }
            return changed ? copy : target;
        }

        static GameObject CloneObject(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPos = source.transform.localPos;
            copy.transform.localRot = source.transform.localRot;
            copy.transform.localScl = source.transform.localScl;
            foreach (Component c in source.components.Skip(1))
            {
                var clone = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
                ConstructorInfo ctor = c.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                ctor?.Invoke(clone, null);
                clone.owner = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneObject(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static bool IsEngineType(Type t) => t.Assembly == typeof(Engine).Assembly;

        /// <summary>The fields Unity serializes: public or [SerializeField], not static, readonly or [NonSerialized].</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || f.Name.Contains('<'))
                    {
                        continue;
                    }
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)) || IsEngineType(t))
                    {
                        yield return f;
                    }
                }
            }
        }

        /// <summary>As Unity's serializer does, a serialized list, array, string or [Serializable] class is never null.</summary>
        internal static void FillSerializedDefaults(object target, int depth)
        {
            if (depth > 7 || IsEngineType(target.GetType()))
            {
                return;
            }
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                Type t = f.FieldType;
                if (f.GetValue(target) != null || !IsSerializable(t) || typeof(Object).IsAssignableFrom(t) || t.IsValueType)
                {
                    continue;
                }
                if (t == typeof(string))
                {
                    f.SetValue(target, "");
                }
                else if (t.IsArray)
                {
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (t.IsGenericType)
                {
                    f.SetValue(target, Activator.CreateInstance(t));
                }
                else if (!t.IsAbstract)
                {
                    object value = t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : RuntimeHelpers.GetUninitializedObject(t);
                    FillSerializedDefaults(value, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                if (IsEngineType(f.DeclaringType) || IsSerializable(f.FieldType))
                {
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t))
            {
                return !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>));
            }
            if (t.IsArray)
            {
                return IsSerializable(t.GetElementType());
            }
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case string _:
                    return value;
                case Array array:
                    var newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++)
                    {
                        newArray.SetValue(CopyValue(array.GetValue(i), map), i);
                    }
                    return newArray;
                case IDictionary dict:
                    var newDict = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry e in dict)
                    {
                        newDict[e.Key] = CopyValue(e.Value, map);
                    }
                    return newDict;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                    {
                        newList.Add(CopyValue(item, map));
                    }
                    return newList;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || typeof(Delegate).IsAssignableFrom(type) || !type.IsDefined(typeof(SerializableAttribute), false))
            {
                return value;
            }
            object copy = type.IsValueType ? value : RuntimeHelpers.GetUninitializedObject(type);
            CopyFields(value, copy, map);
            return copy;
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool finished;
        object waitingFor;
        float resumeAt;
        int lastStepFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal void Step()
        {
            lastStepFrame = Time.frameCount;
            while (stack.Count > 0 && !finished)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (finished)
                {
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                waitingFor = top.Current;
                if (waitingFor is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (waitingFor is WaitForSeconds wait)
                {
                    resumeAt = Time.time + wait.seconds;
                }
                return;
            }
            finished = true;
            owner.coroutines.Remove(this);
        }

        internal void Tick()
        {
            if (finished || lastStepFrame == Time.frameCount || owner.destroyed)
            {
                return;
            }
            switch (waitingFor)
            {
                case WaitForSeconds _ when Time.time < resumeAt - 1e-4f:
                case AsyncOperation op when !op.isDone:
                case Coroutine co when !co.finished:
                    return;
            }
            Step();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Every frame lasts a fixed 0.02 seconds of unscaled time in this stub, whatever the real
        /// elapsed time or Application.targetFrameRate. Time.time and WaitForSeconds therefore
        /// advance by 0.02 × timeScale per frame. In Unity, this value is the real time the last
        /// frame took.
        /// </summary>
        public static float unscaledDeltaTime => 0.02f;
        public static float deltaTime => unscaledDeltaTime * timeScale;
        public static float fixedDeltaTime = 0.02f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        internal static bool quitRequested;

        public static int targetFrameRate = -1;

        /// <summary>The folder in PERSISTENT_DATA_PATH, else one under the user's local application data.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") is string p && p != ""
                ? p
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CandyStoreGame");

        /// <summary>Ends the game after this frame, with OnApplicationQuit sent to every running script.</summary>
        public static void Quit() => quitRequested = true;

        /// <summary>Prints the address; nothing is opened.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void Reload() => values = null;

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        /// <summary>
        /// Each SetFloat or SetInt rewrites the whole JSON file at once in this stub. Unity keeps
        /// changes in memory and writes them on PlayerPrefs.Save or when the application quits, in
        /// a platform store such as the registry on Windows.
        /// </summary>
        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }

        public static float GetFloat(string key, float defaultValue = 0f) =>
            Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;

        public static void SetFloat(string key, float value) => Set(key, value);

        public static void SetInt(string key, int value) => Set(key, value);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);

        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    /// <summary>Unity's JSON: the serialized fields of [Serializable] classes, through System.Text.Json.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions compact = Options(false);
        static readonly JsonSerializerOptions pretty = Options(true);

        static JsonSerializerOptions Options(bool indented)
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            resolver.Modifiers.Add(info =>
            {
                if (info.Kind != JsonTypeInfoKind.Object)
                {
                    return;
                }
                info.Properties.Clear();
                foreach (FieldInfo f in Engine.SerializedFields(info.Type))
                {
                    JsonPropertyInfo p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
                    p.Get = o => f.GetValue(o);
                    p.Set = (o, v) => f.SetValue(o, v);
                    info.Properties.Add(p);
                }
                if (!info.Type.IsValueType && info.Type.GetConstructor(Type.EmptyTypes) == null)
                {
                    Type type = info.Type;
                    info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(type);
                }
            });
            return new JsonSerializerOptions
            {
                TypeInfoResolver = resolver,
                WriteIndented = indented,
                NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
            };
        }

        /// <summary>
        /// Unity's JsonUtility does not support a top-level array, list or primitive. Here,
        /// System.Text.Json serializes and reads those as well.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint = false) =>
            JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : compact);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, compact);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene activeScene;

        /// <summary>The host registers how each scene is built; loading it runs the builder.</summary>
        public static void RegisterScene(string name, Action build) => Engine.scenes[name] = build;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>The scene is built at the start of the next frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        /// <summary>
        /// Progress rises by a fixed 0.45 per frame in this stub. The first frame after the call
        /// reports 0.45, and the second reaches 0.9; in that second frame the scene is built and
        /// the operation reports 1 with isDone set. Unity's progress follows the actual loading
        /// work.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Engine.pendingAsync = (sceneName, op);
            return op;
        }
    }
}
