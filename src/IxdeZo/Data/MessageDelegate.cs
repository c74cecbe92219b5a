/*
 * Callback delegate taking a key name and a Hashtable; the CSharpCallLua attribute lets XLua bind
 * it to a Lua function.
 */
using XLua;
using System.Collections;

namespace IxdeZo.Data
{
	[CSharpCallLua]
	public delegate void MessageDelegate(string keyName,Hashtable hash);
}
