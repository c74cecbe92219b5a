/*
 * Tip panel whose confirm button, set in the Inspector, hides the panel's own GameObject when
 * clicked.
 */
using UnityEngine;

namespace IxdeZo.UI
{
	public class StageFailSoftTipUI : MonoBehaviour
	{
		[SerializeField]
		GameObject btn_confirm;

		void Awake ()
		{
			UIEventListener.Get (this.btn_confirm).onClick = Close;

		}

		void Close (GameObject button)
		{
			gameObject.SetActive (false);
		}

	}
}
