/*
 * Loop list item holding one ChatLineData for a scrolling chat row.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class ChatLineScrollData : LoopItemData
	{
		public ChatLineData thisLine;

		public ChatLineScrollData(ChatLineData chatLine)
		{
			thisLine = chatLine;
		}
	}
}
