// Stand-in for the Unity player itself: the registered scenes, the frame loop that runs MonoBehaviours,
// messages found by name, Instantiate and Destroy. The host program (example/) drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The length of one frame, in seconds.</summary>
        public const float Frame = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>(new PairComparer());
        static readonly List<Vector2> clicks = new List<Vector2>();
        static bool building;
        static int? levelToLoad;

        /// <summary>Set by Application.Quit: the host's loop ends.</summary>
        public static bool quit { get; internal set; }

        public static string sceneName { get { return scenes[Application.loadedLevel].Key; } }

        /// <summary>Registers a scene under the next index; build creates its objects.</summary>
        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        /// <summary>A GameObject outside the scene, as a prefab asset is: never updated, moved or found.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name) { prefab = true }; }

        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            scenes.Clear();
            touching.Clear();
            clicks.Clear();
            levelToLoad = null;
            quit = false;
            Time.time = 0f;
            Input.Clear();
            TouchScreenKeyboard.open = null;
            PlayerPrefs.Forget();
        }

        /// <summary>Loads scene 0.</summary>
        public static void Start() { Load(0); }

        public static void Tap(Vector2 screen)
        {
            Input.Queue(new Touch { position = screen, phase = TouchPhase.Began });
            Input.Queue(new Touch { position = screen, phase = TouchPhase.Ended });
        }

        public static void Click(Vector2 screen) { clicks.Add(screen); }

        public static void Key(KeyCode key) { Input.Press(key); }

        /// <summary>Types into the open keyboard, which is done at the end of the next frame.</summary>
        public static bool Type(string text) { return TouchScreenKeyboard.Type(text); }

        /// <summary>The active objects of the scene, in the order they were made.</summary>
        public static GameObject[] Scene() { return objects.Where(g => g.inScene && g.activeInHierarchy).ToArray(); }

        /// <summary>
        /// Each Step is one frame that runs FixedUpdate exactly once, with the same deltaTime as
        /// Update; Unity runs FixedUpdate on its own fixed timestep, zero or more times per frame.
        /// </summary>
        public static void Step(float deltaTime = Frame)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            StartDue();
            Each("FixedUpdate");
            foreach (Rigidbody body in Live(typeof(Rigidbody)).ToArray())
                body.transform.position += body.velocity * deltaTime;
            Triggers();
            foreach (Vector2 click in clicks)
            {
                RaycastHit hit;
                Input.mousePosition = click;
                // Only OnMouseDown is sent for a click; Unity also sends OnMouseUp and
                // OnMouseUpAsButton to the object under the mouse.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(click), out hit, float.PositiveInfinity))
                    Send(hit.collider.gameObject, "OnMouseDown");
            }
            clicks.Clear();
            StartDue();
            Each("Update");
            foreach (Component component in Live(typeof(Component)).ToArray())
                if (Running(component)) component.Advance(deltaTime);
            TouchScreenKeyboard.EndFrame();
            Flush();
            if (levelToLoad != null) Load(levelToLoad.Value);
        }

        internal static IEnumerable<Component> Live(Type type)
        {
            return Scene().SelectMany(g => g.components.ToArray()).Where(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        static bool Running(Component c) { return !c.destroyed && c.gameObject.inScene && c.gameObject.activeInHierarchy; }

        static void StartDue()
        {
            MonoBehaviour[] due;
            while ((due = Live(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(b => b.awoken && !b.started && !Doomed(b)).ToArray()).Length > 0)
            {
                foreach (MonoBehaviour behaviour in due)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
        }

        /// <summary>A script already destroyed in this frame gets no Start.</summary>
        static bool Doomed(MonoBehaviour b) { return doomed.Contains(b) || doomed.Contains(b.gameObject); }

        static void Each(string message)
        {
            foreach (MonoBehaviour behaviour in Live(typeof(MonoBehaviour)).ToArray())
                if (behaviour.started && Running(behaviour)) Call(behaviour, message);
        }

        /// <summary>
        /// Every overlapping pair of live colliders gets OnTriggerEnter and, once apart,
        /// OnTriggerExit, and this method checks neither isTrigger nor a Rigidbody; Unity sends
        /// trigger messages only when one of the pair is a trigger and one has a Rigidbody.
        /// </summary>
        static void Triggers()
        {
            Collider[] live = Live(typeof(Collider)).Cast<Collider>().ToArray();
            var now = new Dictionary<(Collider, Collider), bool>(new PairComparer());
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                    if (live[i].Overlaps(live[j])) now[(live[i], live[j])] = true;
            foreach ((Collider a, Collider b) in now.Keys)
            {
                if (touching.ContainsKey((a, b))) continue;
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
            foreach ((Collider a, Collider b) in touching.Keys)
            {
                if (now.ContainsKey((a, b)) || !Running(a) || !Running(b)) continue;
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
        }

        class PairComparer : IEqualityComparer<(Collider, Collider)>
        {
            public bool Equals((Collider, Collider) x, (Collider, Collider) y)
            {
                return ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2);
            }

            public int GetHashCode((Collider, Collider) pair) { return pair.Item1.GetHashCode() * 31 + pair.Item2.GetHashCode(); }
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= scenes.Count) Console.Error.WriteLine("Level " + index + " is not registered");
            else levelToLoad = index;
        }

        internal static int IndexOf(string name) { return scenes.FindIndex(s => s.Key == name); }

        static void Load(int index)
        {
            levelToLoad = null;
            GameObject[] left;
            while ((left = objects.Where(g => g.inScene && g.transform.parent == null).ToArray()).Length > 0)
            {
                foreach (GameObject g in left) DestroyNow(g);
                Flush();
            }
            objects.Clear();
            doomed.Clear();
            touching.Clear();
            clicks.Clear();
            Application.loadedLevel = index;
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (GameObject g in objects.ToArray())
                if (g.inScene) foreach (Component c in g.components.ToArray()) Wake(c);
        }

        internal static void Awaken(Component component)
        {
            if (!building && component.gameObject.inScene) Wake(component);
        }

        static void Wake(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                if (behaviour.awoken) return;
                behaviour.awoken = true;
                Call(behaviour, "Awake");
                if (component.gameObject.activeInHierarchy) Call(behaviour, "OnEnable");
            }
            else if (component.gameObject.activeInHierarchy) component.Enabled();
        }

        static void WakeTree(GameObject g)
        {
            foreach (Component c in g.components.ToArray()) Wake(c);
            foreach (Transform child in g.transform.children.ToArray()) WakeTree(child.gameObject);
        }

        internal static void Enable(GameObject g)
        {
            if (!g.inScene) return;
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour)) c.Enabled();
                else if (((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnEnable");
            }
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.active) Enable(child.gameObject);
        }

        internal static void Send(GameObject g, string message, object argument = null)
        {
            foreach (MonoBehaviour behaviour in g.components.OfType<MonoBehaviour>().ToArray())
                if (behaviour.awoken && !behaviour.destroyed) Call(behaviour, message, argument);
        }

        /// <summary>Finds the message by name, public or private, on the script's class or a base class.</summary>
        static void Call(MonoBehaviour behaviour, string message, object argument = null)
        {
            Type type = behaviour.GetType();
            MethodInfo method;
            if (!methods.TryGetValue((type, message), out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                methods[(type, message)] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, the exception is logged and the frame goes on.
                Exception inner = e.InnerException;
                Console.Error.WriteLine(inner.GetType().Name + ": " + inner.Message + " (" + type.Name + "." + message + ")");
            }
        }

        internal static GameObject Instantiate(GameObject original, Vector3? position)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            GameObject copy = Clone(original, null, map, pairs);
            // Public fields are copied; references into the copied hierarchy point at the copies.
            foreach ((Component from, Component to) in pairs)
                foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (!field.IsInitOnly) field.SetValue(to, Remap(field.GetValue(from), map));
            copy.name = original.name + "(Clone)";
            copy.transform.position = position ?? original.transform.position;
            WakeTree(copy);
            return copy;
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.active = source.active;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var component = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(component);
                map[c] = component;
                pairs.Add((c, component));
            }
            foreach (Transform child in source.transform.children.ToArray())
                Clone(child.gameObject, copy.transform, map, pairs);
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object found;
            if (value is Object o) return map.TryGetValue(o, out found) ? found : o;
            var array = value as Array;
            if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) return value;
            Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
            for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
            return copy;
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null) doomed.Add(obj);
        }

        static void Flush()
        {
            while (doomed.Count > 0)
            {
                Object[] batch = doomed.ToArray();
                doomed.Clear();
                foreach (Object obj in batch) DestroyNow(obj);
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in g.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                g.transform.parent = null;
                objects.Remove(g);
                g.destroyed = g.transform.destroyed = true;
            }
            else if (obj is Component component && !(component is Transform))
            {
                if (component is MonoBehaviour behaviour && behaviour.awoken) Call(behaviour, "OnDestroy");
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }
    }
}
