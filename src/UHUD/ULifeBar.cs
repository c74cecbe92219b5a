/*
 * Holds one life bar's UI references and the role it tracks; UHUDLifeBar sets Role and FadeOn,
 * then updates Bar, Mid and Rect on each repaint.
 */
using IxdeZo.Role;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
	public class ULifeBar : MonoBehaviour {
		public CanvasGroup LayoutRoot;
		public Image Bar;
		public Image Mid;
		public Image Back;
		public Text Name;
		public Text HpText;
		public RectTransform Rect;
		public Button Button;
		[HideInInspector]
		public Color Color;
		[HideInInspector]
		public float Length;
		[HideInInspector]
		public RoleCpt Role;
		[HideInInspector]
		public bool FadeOn;
	}
}
