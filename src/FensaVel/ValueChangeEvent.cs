/*
 * Declares the value-change delegate, which XLua can bind to a Lua function, together with an
 * event source that raises it and a listener that registers against sources.
 */
using System;
using System.Collections;
using UnityEngine;
using XLua;
namespace FensaVel
{
	[CSharpCallLua]
	public delegate void ValueChangeDelete(object oldValue, object newValue, string key);

	public interface IValueChangeEvent
	{
		event ValueChangeDelete ValueChangeEvent;

		void OnValueChange(object oldValue, object newValue, string key);
	}

	public interface IValueChangeEventListener
	{
		void Register(IValueChangeEvent valueChangeEvent);

		void UnRegister(IValueChangeEvent valueChangeEvent);

		/// <summary>
		/// Takes the same key and Hashtable pair as MessageDelegate.
		/// </summary>
		void EventHandler(string key, Hashtable hash);
	}
}
