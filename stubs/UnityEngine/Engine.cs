// Stand-in for the Unity player loop: keeps the one scene and the prefabs, sends the scripts their messages
// (Awake, OnEnable, Start, FixedUpdate at each 0.02 s of game time, Update, LateUpdate, OnDisable, OnApplicationQuit), runs coroutines,
// Invoke timers, Rigidbody2D motion and Destroy. The start (host/) drives it through the public members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const double Eps = 1e-5;
        static readonly List<GameObject> all = new List<GameObject>(); // scene objects and prefabs, in creation order
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double due)> removals = new List<(Object, double)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool loaded, quitSent;
        static double fixedNow; // game time the fixed steps have reached, 0.02 s each

        // Set by Application.Quit.
        public static bool QuitRequested;

        // The scene's live objects, in creation order (a copy: the scene may change while it is read).
        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                var list = new List<GameObject>();
                foreach (GameObject g in all) if (g.inScene) list.Add(g);
                return list;
            }
        }

        // Destroys the whole world without messages; objects made after it are the scene being built.
        public static void Reset()
        {
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            all.Clear(); coroutines.Clear(); invokes.Clear(); removals.Clear();
            loaded = quitSent = QuitRequested = false;
            fixedNow = 0;
            Input.Clear();
            Time.Reset();
            PlayerPrefs.Forget();
        }

        // The scene is loaded: Awake then OnEnable for each active object made so far; from now on at once.
        public static void LoadScene()
        {
            loaded = true;
            foreach (GameObject g in SceneObjects) Activate(g);
        }

        // An object outside the scene: no messages, not found by Find; Instantiate puts copies in the scene.
        public static GameObject NewPrefab(string name)
        {
            var g = new GameObject(name, false);
            all.Add(g);
            return g;
        }

        // One frame of that many unscaled seconds.
        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            Input.BeginFrame();
            for (; fixedNow + 0.02 <= Time.now + Eps; fixedNow += 0.02) Pass("FixedUpdate");
            Pass("Update");
            foreach (Coroutine c in coroutines.ToArray()) if (!c.done && Ready(c)) Step(c);
            coroutines.RemoveAll(c => c.done);
            var calls = invokes.FindAll(i => i.due <= Time.now + Eps);
            invokes.RemoveAll(i => i.due <= Time.now + Eps);
            foreach (var (owner, name, _) in calls)
            {
                if (owner.destroyed) continue;
                MethodInfo m = Method(owner.GetType(), name, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
                else Call(owner, m, null);
            }
            Pass("LateUpdate");
            foreach (GameObject g in SceneObjects)
                if (g.activeInHierarchy)
                    foreach (Rigidbody2D body in g.GetComponents<Rigidbody2D>()) g.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            var gone = removals.FindAll(r => r.due <= Time.now + Eps);
            removals.RemoveAll(r => r.due <= Time.now + Eps);
            foreach (var (target, _) in gone) Remove(target);
            if (QuitRequested && !quitSent) { quitSent = true; Pass("OnApplicationQuit"); }
            Input.EndFrame();
            PlayerPrefs.Flush();
        }

        // Each awake script of an active scene object, Start first if it has not run.
        static void Pass(string message)
        {
            foreach (GameObject g in SceneObjects)
                for (int i = 0; i < g.components.Count; i++)
                    if (g.components[i] is MonoBehaviour b && b.awoken && g.activeInHierarchy)
                    {
                        if (!b.started) { b.started = true; Send(b, "Start"); }
                        if (g.activeInHierarchy) Send(b, message);
                    }
        }

        internal static void Add(GameObject g) => all.Add(g);

        internal static void Added(Component c)
        {
            if (loaded && c.gameObject.inScene && c is MonoBehaviour b) Activate(b);
        }

        static void Activate(GameObject g)
        {
            for (int i = 0; i < g.components.Count; i++) if (g.components[i] is MonoBehaviour b) Activate(b);
        }

        static void Activate(MonoBehaviour b)
        {
            if (!b.gameObject.activeInHierarchy) return;
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (!b.enabledSent && b.gameObject.activeInHierarchy) { b.enabledSent = true; Send(b, "OnEnable"); }
        }

        static void Deactivate(MonoBehaviour b)
        {
            StopCoroutines(b, null);
            if (b.enabledSent) { b.enabledSent = false; Send(b, "OnDisable"); }
        }

        static List<GameObject> Subtree(GameObject g, List<GameObject> list = null)
        {
            list ??= new List<GameObject>();
            list.Add(g);
            foreach (Transform child in g.transform.children) Subtree(child.gameObject, list);
            return list;
        }

        // Runs change (activation or re-parenting), then sends OnEnable / OnDisable where activeInHierarchy changed.
        internal static void ChangeActive(GameObject g, Action change)
        {
            if (!loaded || !g.inScene) { change(); return; }
            List<GameObject> nodes = Subtree(g);
            var was = new bool[nodes.Count];
            for (int i = 0; i < nodes.Count; i++) was[i] = nodes[i].activeInHierarchy;
            change();
            for (int i = 0; i < nodes.Count; i++)
                if (nodes[i].activeInHierarchy != was[i])
                    for (int j = 0; j < nodes[i].components.Count; j++)
                        if (nodes[i].components[j] is MonoBehaviour b) { if (was[i]) Deactivate(b); else Activate(b); }
        }

        internal static void MakePrefab(GameObject g)
        {
            foreach (GameObject n in Subtree(g)) n.inScene = false;
        }

        // Messages and methods called by name: public or private, from the most derived class declaring one.
        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters) { found = m; break; }
            return methods[(type, name, parameters)] = found;
        }

        // An exception from a script is printed with its stack, as Unity's console does, and the game goes on.
        internal static object Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try { return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Console.Error.WriteLine(e); return null; }
        }

        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Method(b.GetType(), message, 0);
            if (m != null && Call(b, m, null) is IEnumerator routine) StartCoroutine(b, routine, null); // e.g. IEnumerator Start()
        }

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine, string name)
        {
            if (!b.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = b, name = name };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour b, string name)
        {
            foreach (Coroutine c in coroutines)
                if (ReferenceEquals(c.owner, b) && (name == null || c.name == name)) c.done = true;
        }

        // null (or anything else): the next frame; a WWW: once it is done; a Coroutine: once it has ended.
        static bool Ready(Coroutine c)
        {
            if (c.frame >= Time.frameCount) return false;
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.now >= c.due - Eps;
                case WaitForSecondsRealtime _: return Time.realNow >= c.due - Eps;
                case WWW w: return w.isDone;
                case Coroutine sub: return sub.done;
                default: return true;
            }
        }

        // Runs the coroutine to its next yield; a yielded IEnumerator runs inside it at once.
        static void Step(Coroutine c)
        {
            while (true)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Console.Error.WriteLine(ex); c.done = true; return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; return; }
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.wait = y;
                c.frame = Time.frameCount;
                c.due = y is WaitForSeconds w ? Time.now + w.seconds : y is WaitForSecondsRealtime r ? Time.realNow + r.seconds : 0;
                return;
            }
        }

        internal static void Invoke(MonoBehaviour b, string name, float seconds) => invokes.Add((b, name, Time.now + seconds));

        internal static void Destroy(Object target, float seconds)
        {
            if ((object)target != null) removals.Add((target, Time.now + seconds));
        }

        static void Remove(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                List<GameObject> nodes = Subtree(g);
                foreach (GameObject n in nodes)
                    for (int i = 0; i < n.components.Count; i++) if (n.components[i] is MonoBehaviour b) Deactivate(b);
                g.transform.parent?.children.Remove(g.transform);
                foreach (GameObject n in nodes)
                {
                    n.destroyed = true;
                    foreach (Component c in n.components) c.destroyed = true;
                    all.Remove(n);
                }
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour b) Deactivate(b);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        // Instantiate: copies the hierarchy, its components and their fields. References to the original's own
        // objects and components (also inside arrays and lists) point at the copies. Values, strings, objects,
        // arrays and lists are copied; other references (dictionaries, delegates, plain classes) are not, as
        // Unity does not serialize them: the copy keeps what its own field initializers made.
        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject root = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            GameObject copy = Copy(root, null, map);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            copy.name = root.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            List<GameObject> nodes = Subtree(copy);
            all.AddRange(nodes);
            if (loaded) foreach (GameObject n in nodes) Activate(n);
            return (Object)map[original];
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<object, object> map)
        {
            var c = new GameObject(g.name, true) { tag = g.tag, active = g.active };
            map[g] = c;
            map[g.transform] = c.transform;
            c.transform.local = g.transform.local;
            c.transform.rotation = g.transform.rotation;
            c.transform.localScale = g.transform.localScale;
            if (parent != null) { c.transform.parent = parent; parent.children.Add(c.transform); }
            foreach (Component from in g.components)
            {
                if (from is Transform) continue;
                var to = (Component)Activator.CreateInstance(from.GetType(), true);
                to.gameObject = c;
                c.components.Add(to);
                map[from] = to;
            }
            foreach (Transform child in g.transform.children) Copy(child.gameObject, c.transform, map);
            return c;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    if (v == null || f.FieldType.IsValueType || v is string || v is Object || v is IList) f.SetValue(to, Map(v, map));
                }
        }

        static object Map(object v, Dictionary<object, object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out object copy) ? copy : o;
            if (v is Array a)
            {
                var n = (Array)a.Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < a.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in list) n.Add(Map(x, map));
                return n;
            }
            return v;
        }
    }
}
