/*
 * Common base for the rank tabs. Both virtual hooks do nothing unless a page overrides them.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public abstract class baseRankPage : MonoBehaviour {

		public virtual void RefreshUI(){
		}
		public virtual void ClosePanel(){
		}
	}
}
