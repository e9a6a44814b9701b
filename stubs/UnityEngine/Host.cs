// Stand-in for the world outside the Unity player: runs frames, resets the scene, makes prefabs, collects the log and feeds device input.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<string> Log = new List<string>();
        public static bool Echo;
        public static event Action OnReset;
        static Vector2 lastPointer;

        public static void Step(float dt = 0.02f) { Engine.Step(dt); }

        public static void Run(float seconds, float dt = 0.02f)
        {
            int steps = (int)Math.Ceiling(seconds / dt - 0.0001);
            for (int i = 0; i < steps; i++) Engine.Step(dt);
        }

        public static void Reset()
        {
            Engine.Reset();
            Time.Reset();
            Input.Reset();
            Physics.Reset();
            QualitySettings.Reset();
            Log.Clear();
            lastPointer = Vector2.zero;
            if (OnReset != null) OnReset();
        }

        public static void ClearScene() { Engine.ClearScene(); }

        public static GameObject Prefab(GameObject go)
        {
            Engine.MakePrefab(go);
            return go;
        }

        public static void Key(string keyName, bool down) { Input.SetKey(keyName, down); }

        public static void PointerDown(GameObject target, Vector2 screenPos)
        {
            lastPointer = screenPos;
            Input.mousePosition = screenPos;
            Input.SetKey("mouse 0", true);
            PointerEventData data = new PointerEventData(EventSystem.current) { position = screenPos, pressPosition = screenPos, delta = Vector2.zero };
            foreach (IPointerDownHandler h in Handlers<IPointerDownHandler>(target)) Call(() => h.OnPointerDown(data));
        }

        public static void Drag(GameObject target, Vector2 screenPos)
        {
            PointerEventData data = new PointerEventData(EventSystem.current) { position = screenPos, delta = screenPos - lastPointer };
            lastPointer = screenPos;
            Input.mousePosition = screenPos;
            foreach (IDragHandler h in Handlers<IDragHandler>(target)) Call(() => h.OnDrag(data));
        }

        public static void PointerUp(GameObject target, Vector2 screenPos)
        {
            PointerEventData data = new PointerEventData(EventSystem.current) { position = screenPos, delta = screenPos - lastPointer };
            lastPointer = screenPos;
            Input.mousePosition = screenPos;
            Input.SetKey("mouse 0", false);
            foreach (IPointerUpHandler h in Handlers<IPointerUpHandler>(target)) Call(() => h.OnPointerUp(data));
        }

        static List<T> Handlers<T>(GameObject target)
        {
            List<T> found = new List<T>();
            if (target == null || !target.activeInHierarchy) return found;
            foreach (Component c in target.components.ToArray())
            {
                if (c is T && !c.destroyed && c.IsEnabled()) found.Add((T)(object)c);
            }
            return found;
        }

        static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Engine.LogException(e);
            }
        }
    }
}
