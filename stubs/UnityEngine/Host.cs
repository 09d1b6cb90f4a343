// Stand-in for the Unity player loop: loads the scenes the host registers, runs frames (Start, physics, Update, coroutines), and takes the host's touches and clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float waitLeft;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        internal static AsyncOperation pendingLoad;

        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static int frameCount;
        static int nextFingerId;

        public const float FrameSeconds = 1f / 30f;

        /// <summary>
        /// Destroys the scene's objects but those kept on load, builds the named scene and wakes its active objects.
        /// </summary>
        public static void Load(string name)
        {
            Action build = SceneManager.builder(name);
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keptOnLoad) destroyNow(go);
            destroys.Clear();
            pendingLoad = null;
            Application.loadedLevelName = name;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject go in sceneObjects()) syncOne(go);
        }

        /// <summary>
        /// A registered asset: kept out of the scene, like a prefab.
        /// </summary>
        public static GameObject Prefab(GameObject go)
        {
            go.isAsset = true;
            return go;
        }

        public static void AddResource(string path, Object asset) { Resources.assets[path] = asset; }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameSeconds); i++) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            // Every frame lasts exactly FrameSeconds times the time scale, unlike Unity, where
            // deltaTime is the measured duration of the last frame.
            Time.deltaTime = FrameSeconds * Time.timeScale;
            foreach (MonoBehaviour b in liveBehaviours())
                if (b.live && !b.started)
                {
                    b.started = true;
                    send(b, "Start");
                }
            Collider.step();
            foreach (MonoBehaviour b in liveBehaviours())
                if (b.live && b.started) send(b, "Update");
            stepRoutines();
            for (int i = destroys.Count - 1; i >= 0; i--)
            {
                KeyValuePair<Object, float> d = destroys[i];
                if (d.Value - Time.deltaTime > 0) { destroys[i] = new KeyValuePair<Object, float>(d.Key, d.Value - Time.deltaTime); continue; }
                destroys.RemoveAt(i);
                destroyNow(d.Key);
            }
            for (int i = Input.current.Count - 1; i >= 0; i--)
            {
                Touch t = Input.current[i];
                if (t.phase == TouchPhase.Ended) { Input.current.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                Input.current[i] = t;
            }
            // An allowed asynchronous load finishes in one step at the end of this frame, whereas
            // Unity loads over several frames while its progress rises.
            if (pendingLoad != null && pendingLoad.allowSceneActivation)
            {
                AsyncOperation op = pendingLoad;
                Load(op.sceneName);
                op.isDone = true;
            }
        }

        /// <summary>
        /// One finger more, beginning at (x, y).
        /// </summary>
        public static void Touch(float x, float y)
        {
            Input.current.Add(new Touch { fingerId = nextFingerId++, position = new Vector2(x, y), phase = TouchPhase.Began });
        }

        /// <summary>
        /// Moves the last finger to (x, y).
        /// </summary>
        public static void Move(float x, float y)
        {
            int last = Input.current.Count - 1;
            if (last < 0) return;
            Touch t = Input.current[last];
            t.position = new Vector2(x, y);
            t.phase = TouchPhase.Moved;
            Input.current[last] = t;
        }

        /// <summary>
        /// Every finger ends.
        /// </summary>
        public static void Release()
        {
            for (int i = 0; i < Input.current.Count; i++)
            {
                Touch t = Input.current[i];
                t.phase = TouchPhase.Ended;
                Input.current[i] = t;
            }
        }

        /// <summary>
        /// Sends a click to the IPointerClickHandlers of the active object with that name; false when there is none.
        /// </summary>
        public static bool Click(string name)
        {
            // The target is found by its name among scene objects and clicked directly, not hit by
            // a raycast from a screen position as Unity's EventSystem does.
            foreach (GameObject go in sceneObjects())
            {
                if (!go.activeInHierarchy || go.name != name) continue;
                foreach (IPointerClickHandler handler in go.GetComponents<IPointerClickHandler>())
                {
                    try { handler.OnPointerClick(new PointerEventData()); }
                    catch (Exception e) { Debug.LogError(e); }
                }
                return true;
            }
            return false;
        }

        internal static IEnumerable<GameObject> tree(GameObject top)
        {
            yield return top;
            foreach (Transform child in top.transform.children.ToArray())
                foreach (GameObject go in tree(child.gameObject)) yield return go;
        }

        internal static List<GameObject> sceneObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.isAsset) all.AddRange(tree(go));
            return all;
        }

        static List<MonoBehaviour> liveBehaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in sceneObjects())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour && ((MonoBehaviour)c).live) all.Add((MonoBehaviour)c);
            return all;
        }

        internal static void syncTree(GameObject top)
        {
            foreach (GameObject go in tree(top)) syncOne(go);
        }

        static void syncOne(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour) sync((MonoBehaviour)c);
        }

        /// <summary>
        /// Awake when its object is first active, then OnEnable and OnDisable as it turns on and off.
        /// While a scene is being built, this waits until the build is done.
        /// </summary>
        internal static void sync(MonoBehaviour b)
        {
            if (building || b.destroyed) return;
            GameObject go = b.gameObject;
            if (!b.awoken && go.activeInHierarchy && go.inScene)
            {
                b.awoken = true;
                send(b, "Awake");
            }
            bool wanted = b.awoken && !b.destroyed && b.enabled && go.activeInHierarchy && go.inScene;
            if (wanted && !b.live)
            {
                b.live = true;
                send(b, "OnEnable");
            }
            else if (!wanted && b.live)
            {
                b.live = false;
                send(b, "OnDisable");
            }
        }

        internal static void message(GameObject go, string name, object arg)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed) send((MonoBehaviour)c, name, arg);
        }

        static void send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo method = find(b.GetType(), name);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try { method.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        static MethodInfo find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (messages.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name) { found = m; break; }
            messages[key] = found;
            return found;
        }

        /// <summary>
        /// Runs to the first yield now, then from the next frame: null waits a frame, WaitForSeconds scaled seconds,
        /// AsyncOperation until it is done. A routine ends with its object.
        /// </summary>
        internal static void startRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body, frame = frameCount };
            if (advance(r)) routines.Add(r);
        }

        static bool advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.waitLeft = wait != null ? wait.seconds : 0f;
            return true;
        }

        static void stepRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.frame == frameCount) continue;
                // Only WaitForSeconds and AsyncOperation are waited on; a yielded nested
                // IEnumerator or Coroutine lets the routine go on next frame, unlike Unity, which
                // waits for the nested routine to finish.
                if (r.body.Current is WaitForSeconds && (r.waitLeft -= Time.deltaTime) > 0) continue;
                AsyncOperation op = r.body.Current as AsyncOperation;
                if (op != null && !op.isDone) continue;
                if (!advance(r)) routines.Remove(r);
            }
        }

        internal static void destroyAfter(Object obj, float seconds)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, seconds));
        }

        static void destroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                end(c);
                c.gameObject.components.Remove(c);
                return;
            }
            List<GameObject> all = new List<GameObject>(tree(go));
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray()) end(c);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                objects.Remove(g);
            }
            go.transform.attachTo(null);
        }

        static void end(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && b.live)
            {
                b.live = false;
                send(b, "OnDisable");
            }
            if (b != null && b.awoken) send(b, "OnDestroy");
            c.destroyed = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The scenes the host registers by name; Host.Load and Application.LoadLevel build them.
    /// </summary>
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void Register(string name, Action build) { builders[name] = build; }

        internal static Action builder(string name)
        {
            Action build;
            // An unregistered name throws here, unlike Unity, which logs an error and loads
            // nothing.
            if (!builders.TryGetValue(name, out build)) throw new ArgumentException("No scene named " + name);
            return build;
        }
    }
}
