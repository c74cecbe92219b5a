/*
 * Generic state machine: callers register allowed transitions plus per-state enter, leave, update,
 * check and keep callbacks, then assign State or call Update each frame. Assigning State runs the
 * leave, enter and transition callbacks in that order, but only for a pair opened with
 * OpenTransition; any other change of state throws. Update runs the current state's update
 * callback, then tries the opened target states by check priority, highest first, and moves to the
 * first whose check passes. The first assignment only runs the enter callback, and ForceState
 * skips every callback and the transition table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BoBShell.Utils
{
    public class StateMachine<T> where T : IComparable
    {
        private T m_State;
        /// <summary>
        /// Marks whether State has been assigned once; Clear does not reset it, so after Clear the
        /// next assignment still needs an opened transition.
        /// </summary>
        private bool m_bStateInited = false;
        public GameObject ParentGO { get; set; }
        public delegate bool ReturnBoolEvent();
        public delegate void NormalEvent();

        /// <summary>
        /// Keys are matched by value through EqualTK, since TransitionKey is a class and would
        /// otherwise match only by reference; a null value stored here still opens the transition.
        /// </summary>
        private Dictionary<TransitionKey, NormalEvent> m_TransEvents = new Dictionary<TransitionKey, NormalEvent>(
            new EqualTK());
        private Dictionary<T, NormalEvent> m_LeaveEvents = new Dictionary<T, NormalEvent>();
        private Dictionary<T, NormalEvent> m_EnterEvents = new Dictionary<T, NormalEvent>();
        private Dictionary<T, NormalEvent> m_UpdateEvents = new Dictionary<T, NormalEvent>();
        /// <summary>
        /// Indexed by target state: the check decides whether Update may enter that state, and its
        /// priority orders it against the other candidates.
        /// </summary>
        private Dictionary<T, CheckFunction> m_CheckTransEvents = new Dictionary<T, CheckFunction>();
        /// <summary>
        /// Indexed by current state: when this callback returns true, Update only considers targets
        /// that compare greater than the current state.
        /// </summary>
        private Dictionary<T, ReturnBoolEvent> m_KeepEvents = new Dictionary<T, ReturnBoolEvent>();

        /// <summary>
        /// Drops every callback and transition but keeps the current state and the initialized
        /// flag.
        /// </summary>
        public void Clear()
        {
            m_TransEvents.Clear();
            m_LeaveEvents.Clear();
            m_EnterEvents.Clear();
            m_UpdateEvents.Clear();
            m_CheckTransEvents.Clear();
            m_KeepEvents.Clear();
        }


        /// <summary>
        /// Registering the same from/to pair again replaces its callback; passing null still allows
        /// the transition, with no transition callback.
        /// </summary>
        public void OpenTransition(T stateFrom, T stateTo, NormalEvent onTrans)
        {
            var transKey = new TransitionKey();
            transKey._StateFrom = stateFrom;
            transKey._StateTo = stateTo;
            m_TransEvents[transKey] = onTrans;
        }

        public void SetLeaveEvent(T state, NormalEvent onLeave)
        {
            m_LeaveEvents[state] = onLeave;
        }
        public void SetEnterEvent(T state, NormalEvent onEnter)
        {
            m_EnterEvents[state] = onEnter;
        }
        public void SetUpdateEvent(T state, NormalEvent onUpdate)
        {
            m_UpdateEvents[state] = onUpdate;
        }
        /// <summary>
        /// One check per target state; a second call for the same state replaces the first,
        /// priority included.
        /// </summary>
        public void SetCheckEvent(T state, ReturnBoolEvent checkTransEvent, float fPriority)
        {
            CheckFunction checkFunc;
            checkFunc._fPriority = fPriority;
            checkFunc._Function = checkTransEvent;
            checkFunc._State = state;
            m_CheckTransEvents[state] = checkFunc;
        }
        public void SetKeepEvent(T state, ReturnBoolEvent keepEvent)
        {
            m_KeepEvents[state] = keepEvent;
        }

        public T State
        {
            get { return m_State; }
            set
            {
                // 第一次设置状态
                if (m_bStateInited == false)
                {
                    // First assignment needs no opened transition and runs no leave or transition
                    // callback; the enter callback still sees the old State because m_State is
                    // assigned afterwards.
                    NormalEvent enterEv = null;
                    // 看看目的状态是否有进入事件，有则执行
                    if (m_EnterEvents.TryGetValue(value, out enterEv))
                    {
                        enterEv();
                    }
                    m_State = value;
                    m_bStateInited = true;
                }
                else if (m_State.CompareTo(value) != 0)
                {
                    // 看看跳转状态是否存在，并且执行之
                    var transKey = new TransitionKey();
                    transKey._StateFrom = m_State;
                    transKey._StateTo = value;
                    NormalEvent transEvent = null;

                    // 如果存在该条跳转逻辑则继续执行，否则不跳转
                    if (m_TransEvents.TryGetValue(transKey, out transEvent))
                    {
                        // 看看原始状态是否有离开事件，有执行事件1
                        NormalEvent leaveEv = null;
                        // Leave, then enter, then transition callbacks all run before m_State
                        // changes, so State still returns the old value inside each of them.
                        if (m_LeaveEvents.TryGetValue(m_State, out leaveEv))
                        {
                            leaveEv();
                        }

                        // 看看目的状态是否有进入事件，有执行事件2
                        NormalEvent enterEv = null;
                        if (m_EnterEvents.TryGetValue(value, out enterEv))
                        {
                            enterEv();
                        }

                        // 执行状态跳转事件
                        if (transEvent != null)
                        {
                            transEvent();
                        }

                        m_State = value;

                    }
                    else
                    {
                        // An unopened pair leaves the state untouched and throws; Update only
                        // requests pairs found in m_TransEvents, so this is reached from direct
                        // assignments.
                        string strError = string.Format("{0} to {1} is invalid ",
                            transKey._StateFrom, transKey._StateTo);
                        throw new ArgumentException(strError);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the state with no callbacks and no transition check, and leaves m_bStateInited as
        /// it was, so an uninitialized machine still takes the first-assignment path later.
        /// </summary>
        public T ForceState
        {
            set
            {
                m_State = value;
            }
        }

        /// <summary>
        /// Each call runs the update callback, then the keep callback, then makes at most one
        /// transition.
        /// </summary>
        public void Update()
        {
            //更新自身状态
            NormalEvent updateEvent = null;
            if (m_UpdateEvents.TryGetValue(m_State, out updateEvent))
            { 
                updateEvent(); 
            }
            //更新当前的优先级事件
            ReturnBoolEvent it = null;
            bool bKeepCur = false;
             if ( m_KeepEvents.TryGetValue(m_State, out it))
             { 
                 bKeepCur = it(); 
             }

            // 用跳转列表作为限制，遍历可切状态，执行其优先检查
            List<T> listCanSwitch = new List<T>();
            // Example with an enum: current 2, opened 2→1 and 2→3; if keep returns true only 3 is
            // a candidate, otherwise both are.
            foreach (var kv in m_TransEvents)
            {
                if (kv.Key._StateFrom.CompareTo(m_State) == 0)
                {
                    if (bKeepCur)
                    {
                        if (kv.Key._StateTo.CompareTo(m_State) > 0)
                            listCanSwitch.Add(kv.Key._StateTo);
                    }
                    else
                        listCanSwitch.Add(kv.Key._StateTo);
                }
            }

            // 选出有切换检查方法的状态
            List<CheckFunction> checkFunctions = new List<CheckFunction>();
            foreach (var item in listCanSwitch)
            {
                CheckFunction ev;
                // Candidates without a registered check are never entered by Update.
                if (m_CheckTransEvents.TryGetValue(item, out ev))
                {
                    checkFunctions.Add(ev);
                }
            }
             if (checkFunctions.Count > 0)
            {
                //从大到小排序
                checkFunctions.Sort(new DescendPriorityCheckFunction());

                //遍历执行切换检查，由大到小，找到满足切换就跳出。
                foreach (var item in checkFunctions)
                {
                    // The first passing check wins; assigning State runs the full
                    // leave/enter/transition sequence, and the break skips later checks even if
                    // they would pass.
                    if (item._Function())
                    {
                        State = item._State;
                        break;
                    }
                }
            }
            
        }

        private class TransitionKey
        {
            public T _StateFrom;
            public T _StateTo;
        }

        private class EqualTK : IEqualityComparer<TransitionKey>
        {
            public bool Equals(TransitionKey x, TransitionKey y)
            {
                if (x._StateFrom.CompareTo(y._StateFrom) == 0 && x._StateTo.CompareTo(y._StateTo) == 0)
                    return true;
                return false;

            }

            public int GetHashCode(TransitionKey obj)
            {
                int iFromCode = obj._StateFrom.GetHashCode();
                int iToCode = obj._StateTo.GetHashCode();

                // A→B and B→A share a hash and are told apart only by Equals.
                return iFromCode ^ iToCode;
            }
        }

        private class DescendPriorityCheckFunction : IComparer<CheckFunction>
        {
            /// <summary>
            /// Inverted comparison so Sort puts the highest priority first: 5 before 2 before -1.
            /// </summary>
            public int Compare(CheckFunction x, CheckFunction y)
            {
                if (x._fPriority > y._fPriority)
                    return -1;
                else if (x._fPriority == y._fPriority)
                    return 0;
                else
                    return 1;
            }
        }

        struct CheckFunction
        {
            public T _State;
            public float _fPriority;
            public ReturnBoolEvent _Function;
        }
    }
}
