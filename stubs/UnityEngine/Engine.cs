// Stand-in for the Unity player loop: scene objects, messages, invokes, coroutines, destroys and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> messageCache = new Dictionary<(Type, string, Type), MethodInfo>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<PendingDestroy> pendingDestroys = new List<PendingDestroy>();
        internal static bool inStep;

        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        class PendingDestroy
        {
            public Object target;
            public float due;
        }

        // Scene membership and activation

        internal static void Register(GameObject go)
        {
            objects.Add(go);
            foreach (Transform child in go.transform.children) Register(child.gameObject);
        }

        static void Unregister(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Unregister(child.gameObject);
        }

        static bool Live(GameObject go) { return go != null && !go.asset; }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (!Live(go)) return;
            bool now = go.activeInHierarchy;
            if (!was && now) Activate(go);
            else if (was && !now) Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                if (!c.awoken)
                {
                    c.awoken = true;
                    Send(c, "Awake");
                }
                if (!go.activeInHierarchy) return;
                if (c.IsEnabled() && !c.enableSent)
                {
                    c.enableSent = true;
                    Send(c, "OnEnable");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Activate(child.gameObject);
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!c.enableSent) continue;
                c.enableSent = false;
                Send(c, "OnDisable");
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.gameObject;
            if (!Live(go) || go.destroyed || !go.activeInHierarchy) return;
            c.awoken = true;
            Send(c, "Awake");
            if (go.activeInHierarchy && c.IsEnabled() && !c.destroyed)
            {
                c.enableSent = true;
                Send(c, "OnEnable");
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            GameObject go = b.gameObject;
            if (!Live(go) || go.destroyed || !go.activeInHierarchy || !b.awoken) return;
            if (b.enabled && !b.enableSent)
            {
                b.enableSent = true;
                Send(b, "OnEnable");
            }
            else if (!b.enabled && b.enableSent)
            {
                b.enableSent = false;
                Send(b, "OnDisable");
            }
        }

        internal static bool NeedsRectTransform(Type t)
        {
            return t == typeof(RectTransform) || typeof(UI.Graphic).IsAssignableFrom(t) || typeof(UI.Selectable).IsAssignableFrom(t);
        }

        internal static List<Object> FindAll(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                {
                    if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
                }
            }
            return found;
        }

        // Messages

        static MethodInfo FindMethod(Type type, string name, Type argType)
        {
            (Type, string, Type) key = (type, name, argType);
            MethodInfo found;
            if (messageCache.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && argType != null && ps[0].ParameterType.IsAssignableFrom(argType)) { found = m; break; }
                    if (ps.Length == 0 && found == null) found = m;
                }
            }
            messageCache[key] = found;
            return found;
        }

        internal static bool HasMessage(Component c, string name)
        {
            return c is MonoBehaviour && FindMethod(c.GetType(), name, null) != null;
        }

        internal static void Send(Component c, string name) { Send(c, name, null, null); }

        internal static void Send(Component c, string name, object arg, Type argType)
        {
            if (!(c is MonoBehaviour) || c.destroyed || !Live(c.gameObject)) return;
            MethodInfo m = FindMethod(c.GetType(), name, argType);
            if (m == null) return;
            object result = Call(c, m, m.GetParameters().Length == 1 ? new object[] { arg } : null);
            IEnumerator routine = result as IEnumerator;
            // Any message that returns an IEnumerator runs as a coroutine here, Awake and Update
            // included; Unity accepts a coroutine only for some messages such as Start and reports
            // an error for Update.
            if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal static void LogException(Exception e)
        {
            // Only the exception type, its message and the throwing method's class and name are
            // logged; Unity's log entry for an exception also carries the stack trace.
            string where = e.TargetSite != null && e.TargetSite.DeclaringType != null ? " (at " + e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name + ")" : "";
            Debug.LogError(e.GetType().Name + ": " + e.Message + where);
        }

        static void SendAll(string name, bool needStarted)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.destroyed || !mb.enabled || !mb.awoken || !go.activeInHierarchy) continue;
                    if (needStarted && !mb.started) continue;
                    if (!needStarted)
                    {
                        if (mb.started) continue;
                        mb.started = true;
                    }
                    Send(mb, name);
                }
            }
        }

        static void TickBuiltIns(float dt)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (c.destroyed || !c.IsEnabled() || !go.activeInHierarchy) continue;
                    try
                    {
                        c.EngineTick(dt);
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                    }
                }
            }
        }

        static bool Due(float time) { return time <= Time.time + 0.0001f; }

        // Invoke

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { target = target, method = method, due = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(e => e.target == (object)target && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return invokes.Exists(e => e.target == (object)target && (method == null || e.method == method));
        }

        static void RunInvokes()
        {
            List<InvokeEntry> due = invokes.FindAll(e => Due(e.due));
            due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : invokes.IndexOf(a).CompareTo(invokes.IndexOf(b)));
            foreach (InvokeEntry e in due)
            {
                if (!invokes.Contains(e)) continue;
                if (e.target.destroyed || e.target.gameObject.destroyed)
                {
                    invokes.Remove(e);
                    continue;
                }
                if (e.repeat < 0f) invokes.Remove(e);
                else e.due += Math.Max(e.repeat, 0.00001f);
                MethodInfo m = FindMethod(e.target.GetType(), e.method, null);
                if (m == null || m.GetParameters().Length != 0)
                {
                    Debug.LogError("Trying to Invoke method: " + e.target.GetType().Name + "." + e.method + " couldn't be called.");
                    continue;
                }
                Call(e.target, m, null);
            }
        }

        // Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!Live(owner.gameObject) || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Coroutine co, IEnumerator routine)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner != (object)owner) continue;
                if (co != null && c != co) continue;
                if (routine != null && c.routine != routine) continue;
                c.finished = true;
            }
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more)
            {
                co.finished = true;
                return;
            }
            object y = co.routine.Current;
            co.yieldFrame = Time.frameCount;
            if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
            if (y is IEnumerator) y = StartCoroutine(co.owner, (IEnumerator)y);
            co.wait = y;
        }

        static bool Ready(Coroutine co)
        {
            if (co.yieldFrame >= Time.frameCount) return false;
            if (co.wait is WaitForSeconds) return Due(co.resumeAt);
            if (co.wait is AsyncOperation) return ((AsyncOperation)co.wait).isDone;
            if (co.wait is Coroutine) return ((Coroutine)co.wait).finished;
            // Any other yielded value, null or any other yield instruction, resumes on the next
            // frame; Unity gives its other yield instructions their own timing.
            return true;
        }

        static void RunCoroutines()
        {
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Coroutine co in coroutines.ToArray())
                {
                    if (co.finished) continue;
                    if (co.owner.destroyed || !Live(co.owner.gameObject) || co.owner.gameObject.destroyed || !co.owner.gameObject.activeInHierarchy)
                    {
                        co.finished = true;
                        continue;
                    }
                    if (pass == 1 && !(co.wait is Coroutine)) continue;
                    if (Ready(co)) Advance(co);
                }
            }
            coroutines.RemoveAll(c => c.finished);
        }

        // Destroy

        internal static void ScheduleDestroy(Object obj, float t)
        {
            pendingDestroys.Add(new PendingDestroy { target = obj, due = t > 0f ? Time.time + t : float.NegativeInfinity });
        }

        static void RunDestroys()
        {
            List<PendingDestroy> due = pendingDestroys.FindAll(p => Due(p.due));
            pendingDestroys.RemoveAll(p => Due(p.due));
            foreach (PendingDestroy p in due) DestroyNow(p.target);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject) DestroyGameObject((GameObject)obj);
            else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (obj is Component) DestroyComponent((Component)obj);
            else obj.destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            if (Live(go) && go.activeInHierarchy) Deactivate(go);
            SendDestroy(go);
            Transform t = go.transform;
            if (t.parentValue != null) t.parentValue.children.Remove(t);
            t.parentValue = null;
            Unregister(go);
            MarkDestroyed(go);
        }

        static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c.awoken && !c.destroyed) Send(c, "OnDestroy");
            }
            foreach (Transform child in go.transform.children.ToArray()) SendDestroy(child.gameObject);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c.enableSent)
            {
                c.enableSent = false;
                Send(c, "OnDisable");
            }
            if (c.awoken) Send(c, "OnDestroy");
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        // Instantiate

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (source == null && original is Component) source = ((Component)original).gameObject;
            if (source == null)
            {
                Object copy = original.CloneBare();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            if (parent != null)
            {
                clone.transform.parentValue = parent;
                parent.children.Add(clone.transform);
                if (worldPositionStays)
                {
                    clone.transform.position = source.transform.position;
                    clone.transform.rotation = source.transform.rotation;
                }
            }
            else
            {
                clone.transform.localPositionValue = source.transform.position;
                clone.transform.localRotationValue = source.transform.rotation;
            }
            if (setPose)
            {
                clone.transform.position = position;
                clone.transform.rotation = rotation;
            }
            if (parent == null || Live(parent.gameObject))
            {
                Register(clone);
                if (clone.activeInHierarchy) Activate(clone);
            }
            else
            {
                MarkAsset(clone, true);
            }
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name, false);
            go.tag = source.tag;
            go.layer = source.layer;
            go.activeSelfValue = source.activeSelfValue;
            if (source.transform is RectTransform) go.MakeRectTransform();
            go.transform.CopyFrom(source.transform);
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObjectValue = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject, map);
                childClone.transform.parentValue = go.transform;
                go.transform.children.Add(childClone.transform);
            }
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour) ((Behaviour)to).enabledValue = ((Behaviour)from).enabledValue;
            Assembly engine = typeof(Engine).Assembly;
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field of a user type is copied, private and unserializable
                    // ones included, and NonSerialized is honoured only on engine types; Unity's
                    // Instantiate copies only serialized fields.
                    if (t.Assembly == engine && f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            object mapped;
            if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                if (array.Rank == 1 && !array.GetType().GetElementType().IsValueType)
                {
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) list.Add(Remap(item, map));
                return list;
            }
            // Any other reference value, such as a plain class instance or a dictionary, ends up
            // shared between original and clone; Unity gives the clone its own copy of
            // serializable class fields.
            return value;
        }

        // Prefabs, scene clearing, reset

        internal static void MarkAsset(GameObject go, bool asset)
        {
            go.asset = asset;
            foreach (Transform child in go.transform.children) MarkAsset(child.gameObject, asset);
        }

        internal static void MakePrefab(GameObject go)
        {
            Transform t = go.transform;
            if (t.parentValue != null) t.parentValue.children.Remove(t);
            t.parentValue = null;
            Unregister(go);
            MarkAsset(go, true);
            invokes.RemoveAll(e => e.target.gameObject.asset);
            foreach (Coroutine co in coroutines)
            {
                if (co.owner.gameObject.asset) co.finished = true;
            }
        }

        internal static void ClearScene()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parentValue == null && !go.dontDestroy) DestroyNow(go);
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects) MarkDestroyed(go);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            inStep = false;
        }

        // One frame

        internal static void Step(float dt)
        {
            inStep = true;
            try
            {
                Time.Advance(dt);
                SendAll("Start", false);
                // FixedUpdate and the physics step run exactly once per Step with the frame's dt,
                // whereas Unity runs them zero or more times per frame on a fixed timestep.
                SendAll("FixedUpdate", true);
                Physics.Simulate(dt);
                SendAll("Update", true);
                TickBuiltIns(dt);
                RunInvokes();
                RunCoroutines();
                SendAll("LateUpdate", true);
                RunDestroys();
            }
            finally
            {
                inStep = false;
            }
        }
    }
}
