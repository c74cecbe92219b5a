/*
 * Keeps a list of state machines and drives them from Unity's per-frame Update. Initialize creates
 * a machine bound to a component and registers it. Each frame, every machine whose component is
 * enabled has its current state map updated.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace com.alriro.lib.core
{
	[AddComponentMenu("")]
	public class StateMachineRunner : MonoBehaviour
	{
		private readonly List<IStateMachine> _stateMachineList = new List<IStateMachine>();

		public StateMachineRunner()
		{
		}

		public StateMachine<T> Initialize<T>(MonoBehaviour component) where T : struct, IComparable, IConvertible
		{
			var stateMachine = new StateMachine<T>(this, component);
			_stateMachineList.Add(stateMachine);
			return stateMachine;
		}

		public StateMachine<T> Initialize<T>(MonoBehaviour component, T startState) where T : struct, IComparable, IConvertible
		{
			StateMachine<T> stateMachine = Initialize<T>(component);
			// The machine is already registered in the list before it enters its start state.
			stateMachine.ChangeState(startState);
			return stateMachine;
		}

		private void Update()
		{
			for (int i = 0; i < _stateMachineList.Count; i++)
			{
				IStateMachine stateMachine = _stateMachineList[i];
				// A disabled component pauses its machine without removing it, so it is updated
				// again once the component is re-enabled.
				if (stateMachine.Component.enabled)
					stateMachine.CurrentStateMap.Update();
			}
		}
	}
}
