// Stand-in for Unity's engine: the player loop. This class is the stand-in's own host side, not Unity's API: the
// host (the example, the tests) adds the scenes of the build list, steps frames, makes prefabs and reads what the
// game asked of the device (Quit, OpenURL) and the exceptions its scripts threw.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int holding, pendingLevel = -1;

        public const float FixedDeltaTime = 0.02f;

        internal static int frame;

        // Exceptions thrown by the scripts' messages and coroutines, as Unity's console shows them.
        public static readonly List<Exception> Errors = new List<Exception>();

        // What the game asked of the device: Application.Quit and Application.OpenURL.
        public static bool QuitRequested { get; internal set; }
        public static readonly List<string> OpenedUrls = new List<string>();

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        // Takes a built object out of the scene: no messages, not found; Instantiate copies it.
        public static GameObject Prefab(GameObject gameObject)
        {
            foreach (var g in Hierarchy(gameObject))
            {
                g.prefab = true;
                objects.Remove(g);
            }
            return gameObject;
        }

        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Round(seconds / FixedDeltaTime); i++)
                Step();
        }

        public static void Step()
        {
            frame++;
            Time.deltaTime = FixedDeltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var script in Scripts(s => s.live && !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            if (Time.timeScale > 0)
            {
                Broadcast("FixedUpdate");
                Physics.Simulate(Time.deltaTime);
            }
            Broadcast("Update");
            Coroutine.Resume();
            while (doomed.Count > 0)
            {
                var obj = doomed[0];
                doomed.RemoveAt(0);
                if (obj is GameObject g)
                    Kill(g);
                else
                    Kill((Component)obj);
            }
            if (pendingLevel >= 0)
                LoadPending();
        }

        internal static void Load(int index)
        {
            if (index >= 0 && index < scenes.Count)
                pendingLevel = index;
            else
                Console.Error.WriteLine($"Level {index} couldn't be loaded: it is not in the build list");
        }

        internal static void Load(string name)
        {
            pendingLevel = scenes.FindIndex(s => s.name == name);
            if (pendingLevel < 0)
                Console.Error.WriteLine($"Level '{name}' couldn't be loaded: it is not in the build list");
        }

        static void LoadPending()
        {
            var level = pendingLevel;
            pendingLevel = -1;
            foreach (var root in objects.Where(g => g.transform.parent == null && !g.kept).ToArray())
                Kill(root);
            Application.loadedLevel = level;
            Application.loadedLevelName = scenes[level].name;
            // As in a scene file, the builder's fields are set before any Awake; then all wake in creation order.
            Hold(scenes[level].build);
            foreach (var g in objects.ToArray())
                Refresh(g, false);
        }

        static void Hold(Action action)
        {
            holding++;
            try
            {
                action();
            }
            finally
            {
                holding--;
            }
        }

        internal static IEnumerable<GameObject> Active() => objects.Where(g => g.activeInHierarchy);

        static IEnumerable<GameObject> Hierarchy(GameObject g) =>
            new[] { g }.Concat(g.transform.children.SelectMany(c => Hierarchy(c.gameObject)));

        // The scripts of the scene as the frame's step begins, each tested when its turn comes: an earlier message
        // may have deactivated it.
        static IEnumerable<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> which) =>
            objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray().Where(which);

        static void Broadcast(string message)
        {
            foreach (var script in Scripts(s => s.live && s.started))
                Send(script, message);
        }

        // Sends a message with an argument to the running scripts of one object (the trigger messages).
        internal static void SendTo(GameObject gameObject, string message, object argument)
        {
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().Where(s => s.live && s.started).ToArray())
                Send(script, message, argument);
        }

        static void Send(MonoBehaviour script, string message, params object[] arguments)
        {
            var type = script.GetType();
            if (!methods.TryGetValue((type, message), out var method))
            {
                // Private ones and those of base classes too, the most derived first, as Unity finds them.
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == arguments.Length);
                methods[(type, message)] = method;
            }
            try
            {
                method?.Invoke(script, arguments);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        internal static void Report(Exception exception)
        {
            Console.Error.WriteLine(exception);
            Errors.Add(exception);
        }

        // Brings the scripts of an object (and of its children) to where its activity puts them: Awake and
        // OnEnable when it is active in the scene, OnDisable when it no longer is. Held while a scene is built.
        internal static void Refresh(GameObject gameObject, bool children = true)
        {
            if (holding > 0)
                return;
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                if (gameObject.activeInHierarchy && !script.awoken)
                {
                    script.awoken = true;
                    Send(script, "Awake");
                }
                if (gameObject.activeInHierarchy && !script.live && !script.destroyed)
                {
                    script.live = true;
                    Send(script, "OnEnable");
                }
                else if (!gameObject.activeInHierarchy && script.live)
                {
                    script.live = false;
                    Send(script, "OnDisable");
                }
            }
            if (children)
                foreach (var child in gameObject.transform.children.ToArray())
                    Refresh(child.gameObject);
        }

        internal static void Destroy(Object obj)
        {
            if (obj is not null && !obj.destroyed)
                doomed.Add(obj);
        }

        static void Kill(GameObject gameObject)
        {
            if (gameObject.destroyed)
                return;
            foreach (var child in gameObject.transform.children.ToArray())
                Kill(child.gameObject);
            foreach (var component in gameObject.components.ToArray())
                Kill(component);
            gameObject.destroyed = true;
            gameObject.transform.parent = null;
            objects.Remove(gameObject);
        }

        static void Kill(Component component)
        {
            if (component.destroyed)
                return;
            if (component is MonoBehaviour script)
            {
                if (script.live)
                {
                    script.live = false;
                    Send(script, "OnDisable");
                }
                if (script.awoken)
                    Send(script, "OnDestroy");
            }
            component.destroyed = true;
            if (component is not Transform)
                component.gameObject.components.Remove(component);
        }

        // Instantiate: copies the object, its children and components; the copied fields that point into the
        // copied hierarchy point at the copies, as Unity does. The copy joins the scene, then wakes.
        internal static GameObject Copy(GameObject original, (Vector3 position, Quaternion rotation)? place)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = null;
            Hold(() =>
            {
                copy = Clone(original, null, copies);
                foreach (var pair in copies.Where(p => p.Key is Component && p.Key is not Transform))
                    CopyFields((Component)pair.Key, (Component)pair.Value, copies);
            });
            copy.name = original.name + "(Clone)";
            if (place.HasValue)
                (copy.transform.position, copy.transform.rotation) = place.Value;
            Refresh(copy);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original.components.Where(c => c is not Transform))
            {
                var twin = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(twin);
                copies[component] = twin;
            }
            foreach (var child in original.transform.children)
                Clone(child.gameObject, copy.transform, copies);
            return copy;
        }

        // The fields Unity serializes: public ones and those marked [SerializeField].
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            for (var type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsInitOnly)
                        field.SetValue(to, Remap(field.GetValue(from), copies));
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object obj)
                return copies.TryGetValue(obj, out var copy) ? copy : obj;
            if (value is not Object[] array)
                return value;
            var remapped = (Object[])array.Clone();
            for (var i = 0; i < array.Length; i++)
                remapped[i] = (Object)Remap(array[i], copies);
            return remapped;
        }
    }
}
