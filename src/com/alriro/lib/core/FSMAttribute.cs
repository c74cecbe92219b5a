using System;

namespace com.alriro.lib.core
{
	public enum FSMActionName
	{
		Enter,
		Update,
		Exit
	}

	/// <summary>
	/// Marks a component method as the Enter, Update or Exit action of a named state.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class FSMAttribute : Attribute
	{
		public string State;
		public FSMActionName Action;

		public FSMAttribute(string state, FSMActionName action)
		{
			State = state;
			Action = action;
		}
	}

	/// <summary>
	/// Shows a method as a button in the editor; nothing at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class ButtonAttribute : Attribute
	{
	}
}
