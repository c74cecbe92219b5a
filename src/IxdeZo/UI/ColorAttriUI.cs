/*
 * Displays one attribute line, with the attribute's name on this object's label and its bonus on
 * the child label "label_bonus".
 */
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;

namespace IxdeZo.UI
{
	public class ColorAttriUI : MonoBehaviour
	{

		UILabel attriDes;
		UILabel attriValue;
		void Awake () {
			attriDes = GetComponent<UILabel>();
			attriValue = transform.FindChild("label_bonus").GetComponent<UILabel>();
		}
		void Start () {
		
		}
		
		void Update () {
		
		}

		public void SetAttri(FLAttri attri,float value) {
			attriDes.text = AttributeUIUtil.GetFLAttriString(attri);
			// Format "0" drops decimals, so 12.6 is shown as "+13".
			attriValue.text = "+" + value.ToString("0");
		
		}

		public void SetDepth (int depth) {
			attriDes.depth = depth;
			// The bonus label sits two depth steps above the name label, so it draws in front of
			// it.
			attriValue.depth = depth + 2;
		}
	}
}
