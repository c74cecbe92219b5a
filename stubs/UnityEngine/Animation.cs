// Stand-in for the engine (Unity): animation. Blank, but an Animator keeps its parameters, its
// triggers and its state, moves between the states that its view describes, and calls the state
// machine behaviours of the states it enters, stays in and leaves.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The legacy animation component; blank.</summary>
    public class Animation : Behaviour
    {
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        internal float time;

        public float length { get; internal set; }

        public float speed { get; internal set; }

        public int shortNameHash
        {
            get { return Animator.StringToHash(name ?? ""); }
        }

        public int fullPathHash
        {
            get { return Animator.StringToHash("Base Layer." + name); }
        }

        /// <summary>Time in the state in units of its length: 1.5 is halfway through the second play.</summary>
        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
        }

        public bool IsName(string stateName)
        {
            return name != null && (stateName == name || stateName == "Base Layer." + name);
        }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    /// <summary>
    /// One layer with no controller asset: the view (or a test) describes it in three lists.
    /// states: "name" or "name:length" (seconds, 1 when left out); the first is the default state.
    /// transitions: "from>to:cond&amp;cond"; from "*" is any state; a cond is a trigger or bool
    /// name, "!bool", "int=value" or "end" (the state has played through once); none means "end".
    /// behaviours: "state:TypeName", a StateMachineBehaviour made for that state.
    /// </summary>
    public class Animator : Behaviour
    {
        public string[] states;
        public string[] transitions;
        public string[] behaviours;

        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();
        readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
        readonly Dictionary<string, List<StateMachineBehaviour>> stateBehaviours = new Dictionary<string, List<StateMachineBehaviour>>();
        bool ready;
        string current;
        float stateTime;
        AnimatorStateInfo? entering;

        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name)
                    hash = (hash ^ c) * 16777619;
                return hash;
            }
        }

        public void SetFloat(string name, float value)
        {
            // Any name is accepted and stored here, since no parameters are declared. Unity
            // instead warns that a parameter missing from the controller does not exist and stores
            // nothing.
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float v;
            return floats.TryGetValue(name, out v) ? v : 0f;
        }

        public void SetInteger(string name, int value)
        {
            ints[name] = value;
        }

        public int GetInteger(string name)
        {
            int v;
            return ints.TryGetValue(name, out v) ? v : 0;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool v;
            return bools.TryGetValue(name, out v) && v;
        }

        /// <summary>The trigger stays set until a transition uses it.</summary>
        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }

        /// <summary>Whether a trigger is set and not used yet (for the player and the tests).</summary>
        public bool IsTriggerSet(string name)
        {
            return triggers.Contains(name);
        }

        public void Play(string stateName)
        {
            Play(stateName, 0, 0f);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            Ready();
            // The state changes at once, and the behaviours' OnStateExit and OnStateEnter run
            // inside this call. A name missing from states is still entered, with length 1. Unity
            // applies Play at the animator's next update and warns about a state it cannot find.
            // The layer argument is ignored, since there is one layer.
            ChangeState(stateName);
            stateTime = normalizedTime * LengthOf(stateName);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Ready();
            return Info(current, stateTime);
        }

        /// <summary>The state being entered while its behaviours' OnStateEnter run; empty otherwise.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return entering ?? new AnimatorStateInfo();
        }

        AnimatorStateInfo Info(string state, float time)
        {
            return new AnimatorStateInfo { name = state, time = time, length = state == null ? 0f : LengthOf(state), speed = speed };
        }

        float LengthOf(string state)
        {
            float l;
            return lengths.TryGetValue(state, out l) ? l : 1f;
        }

        void Ready()
        {
            if (ready)
                return;
            ready = true;
            string first = null;
            foreach (string s in states ?? new string[0])
            {
                string[] parts = s.Split(':');
                lengths[parts[0]] = parts.Length > 1 ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : 1f;
                if (first == null)
                    first = parts[0];
            }
            foreach (string b in behaviours ?? new string[0])
            {
                int colon = b.IndexOf(':');
                Type type = BehaviourType(b.Substring(colon + 1));
                if (type == null)
                    throw new ArgumentException("Animator: no StateMachineBehaviour " + b.Substring(colon + 1));
                List<StateMachineBehaviour> list;
                if (!stateBehaviours.TryGetValue(b.Substring(0, colon), out list))
                    stateBehaviours[b.Substring(0, colon)] = list = new List<StateMachineBehaviour>();
                list.Add((StateMachineBehaviour)ScriptableObject.CreateInstance(type));
            }
            if (first != null)
                ChangeState(first);
        }

        static Type BehaviourType(string name)
        {
            try
            {
                Assembly.Load("Assembly-CSharp");
            }
            catch (System.IO.IOException)
            {
            }
            foreach (Assembly a in System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(Resources).Assembly).Assemblies)
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = Array.FindAll(e.Types, t => t != null);
                }
                foreach (Type t in types)
                    if (typeof(StateMachineBehaviour).IsAssignableFrom(t) && (t.FullName == name || t.Name == name))
                        return t;
            }
            return null;
        }

        List<StateMachineBehaviour> BehavioursOf(string state)
        {
            List<StateMachineBehaviour> list;
            return state != null && stateBehaviours.TryGetValue(state, out list) ? list : new List<StateMachineBehaviour>();
        }

        void ChangeState(string state)
        {
            string old = current;
            AnimatorStateInfo oldInfo = Info(old, stateTime);
            AnimatorStateInfo next = Info(state, 0f);
            entering = next;
            foreach (StateMachineBehaviour b in BehavioursOf(old).ToArray())
                b.OnStateExit(this, oldInfo, 0);
            current = state;
            stateTime = 0f;
            foreach (StateMachineBehaviour b in BehavioursOf(state).ToArray())
                b.OnStateEnter(this, next, 0);
            entering = null;
        }

        bool Holds(string cond, List<string> used)
        {
            if (cond == "end")
                return stateTime >= LengthOf(current);
            if (cond.StartsWith("!"))
                return !GetBool(cond.Substring(1));
            int eq = cond.IndexOf('=');
            if (eq > 0)
                return GetInteger(cond.Substring(0, eq)) == int.Parse(cond.Substring(eq + 1));
            if (triggers.Contains(cond))
            {
                used.Add(cond);
                return true;
            }
            return GetBool(cond);
        }

        /// <summary>One frame: time runs, the first transition whose conditions hold is taken.</summary>
        internal void Tick(float deltaTime)
        {
            Ready();
            if (current == null)
                return;
            stateTime += deltaTime * speed;
            // Transitions are tried in list order, so a "*" entry waits its turn in the list.
            // Unity tries any-state transitions ahead of those from the current state.
            foreach (string t in transitions ?? new string[0])
            {
                int arrow = t.IndexOf('>');
                int colon = t.IndexOf(':');
                string from = t.Substring(0, arrow);
                string to = colon < 0 ? t.Substring(arrow + 1) : t.Substring(arrow + 1, colon - arrow - 1);
                if (from != "*" && from != current || from == "*" && to == current)
                    continue;
                List<string> used = new List<string>();
                bool holds = true;
                foreach (string cond in (colon < 0 ? "end" : t.Substring(colon + 1)).Split('&'))
                    holds &= Holds(cond, used);
                if (!holds)
                    continue;
                foreach (string trigger in used)
                    triggers.Remove(trigger);
                // The switch takes no time and has none of the blend that a Unity transition with
                // a duration has. So GetNextAnimatorStateInfo never reports a transition in
                // progress.
                ChangeState(to);
                break;
            }
            AnimatorStateInfo info = Info(current, stateTime);
            foreach (StateMachineBehaviour b in BehavioursOf(current).ToArray())
                b.OnStateUpdate(this, info, 0);
        }
    }
}
