// Stand-in for UnityEngine.Animator, AnimatorStateInfo, StateMachineBehaviour and ScriptableObject: parameters and declared states.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            return so;
        }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public sealed class Animator : Behaviour
    {
        class State
        {
            public string name;
            public string parameter;
            public float value;
            public StateMachineBehaviour[] behaviours;
        }

        [NonSerialized] Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [NonSerialized] Dictionary<string, float> floats = new Dictionary<string, float>();
        [NonSerialized] Dictionary<string, int> ints = new Dictionary<string, int>();
        List<State> states = new List<State>();
        [NonSerialized] State current;

        public float speed { get; set; } = 1f;

        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        /// <summary>
        /// dampTime and deltaTime are ignored and the value is set at once; Unity moves the
        /// parameter toward it over the damping time.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { floats[name] = value; }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        /// <summary>
        /// The trigger stays set until ResetTrigger; Unity clears a trigger by itself once a
        /// transition uses it.
        /// </summary>
        public void SetTrigger(string name) { bools[name] = true; }
        public void ResetTrigger(string name) { bools[name] = false; }

        public void AddState(string stateName, string parameter, float value, params StateMachineBehaviour[] behaviours)
        {
            states.Add(new State { name = stateName, parameter = parameter, value = value, behaviours = behaviours ?? new StateMachineBehaviour[0] });
        }

        bool Matches(State s)
        {
            bool b;
            float f;
            int i;
            if (bools.TryGetValue(s.parameter, out b)) return b == (s.value != 0f);
            if (ints.TryGetValue(s.parameter, out i)) return i == (int)s.value;
            if (floats.TryGetValue(s.parameter, out f)) return f == s.value;
            return s.value == 0f;
        }

        internal override void EngineTick(float dt)
        {
            if (current != null && !Matches(current))
            {
                State left = current;
                current = null;
                foreach (StateMachineBehaviour b in left.behaviours) b.OnStateExit(this, new AnimatorStateInfo(), 0);
            }
            if (current != null) return;
            foreach (State s in states)
            {
                if (!Matches(s)) continue;
                current = s;
                // Callbacks get an empty AnimatorStateInfo and layer 0, where Unity passes the
                // state's info and layer.
                foreach (StateMachineBehaviour b in s.behaviours) b.OnStateEnter(this, new AnimatorStateInfo(), 0);
                return;
            }
        }
    }
}
