using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace com.alriro.lib.core
{
	public interface IStateMachine
	{
		MonoBehaviour Component { get; }

		StateMapping CurrentStateMap { get; }
	}

	/// <summary>
	/// The actions of one state: the component's methods marked [FSM(state, action)].
	/// </summary>
	public class StateMapping
	{
		public object state;

		/// <summary>
		/// Actions that are not marked do nothing, so ChangeState calls Enter and Exit without null
		/// checks.
		/// </summary>
		public Action Enter = DoNothing;
		public Action Update = DoNothing;
		public Action Exit = DoNothing;

		public StateMapping(object state)
		{
			this.state = state;
		}

		public static void DoNothing()
		{
		}
	}

	/// <summary>
	/// A state machine over the enum T, driven by the StateMachineRunner on the component's object.
	/// </summary>
	public class StateMachine<T> : IStateMachine where T : struct, IComparable, IConvertible
	{
		private readonly StateMachineRunner _engine;
		private readonly MonoBehaviour _component;
		private readonly Dictionary<object, StateMapping> _stateLookup = new Dictionary<object, StateMapping>();
		private StateMapping _currentState;

		public event Action<T> Changed;

		public StateMachine(StateMachineRunner engine, MonoBehaviour component)
		{
			_engine = engine;
			_component = component;

			// Every enum value gets a mapping, so looking up any T never misses.
			foreach (T value in Enum.GetValues(typeof(T)))
				_stateLookup[value] = new StateMapping(value);

			foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (FSMAttribute fsm in method.GetCustomAttributes(typeof(FSMAttribute), true))
				{
					T state;
					// Attributes whose state is not a T name are skipped, so one component can
					// mark methods for different machines.
					if (!Enum.TryParse(fsm.State, out state))
						continue;
					// A marked method must take no arguments and return void, or CreateDelegate
					// throws.
					Action action = (Action)Delegate.CreateDelegate(typeof(Action), component, method);
					StateMapping map = _stateLookup[state];
					// Two methods marked for the same state and action overwrite each other, and
					// the last one found wins.
					switch (fsm.Action)
					{
						case FSMActionName.Enter:
							map.Enter = action;
							break;
						case FSMActionName.Update:
							map.Update = action;
							break;
						case FSMActionName.Exit:
							map.Exit = action;
							break;
					}
				}
			}
		}

		public static StateMachine<T> Initialize(MonoBehaviour component)
		{
			// An existing runner on the object is reused rather than adding a second one.
			StateMachineRunner engine = component.GetComponent<StateMachineRunner>();
			if (engine == null)
				engine = component.gameObject.AddComponent<StateMachineRunner>();
			return engine.Initialize<T>(component);
		}

		public static StateMachine<T> Initialize(MonoBehaviour component, T startState)
		{
			StateMachineRunner engine = component.GetComponent<StateMachineRunner>();
			if (engine == null)
				engine = component.gameObject.AddComponent<StateMachineRunner>();
			return engine.Initialize<T>(component, startState);
		}

		public void ChangeState(T newState)
		{
			StateMapping next = _stateLookup[newState];
			// Changing to the current state does nothing: no Exit, no Enter, no Changed.
			if (_currentState == next)
				return;
			// The first change has no state to exit.
			if (_currentState != null)
				_currentState.Exit();
			_currentState = next;
			// Enter runs after the switch, so State already reads the new state inside Enter;
			// Changed fires after Enter.
			_currentState.Enter();
			if (Changed != null)
				Changed(newState);
		}

		public T State
		{
			// Before the first change this gives default(T), the enum's zero value.
			get { return _currentState == null ? default(T) : (T)_currentState.state; }
		}

		public MonoBehaviour Component
		{
			get { return _component; }
		}

		public StateMapping CurrentStateMap
		{
			// Before the first change this looks up default(T), so T needs a member whose value is
			// 0, or the lookup throws.
			get { return _currentState ?? _stateLookup[default(T)]; }
		}
	}
}
