/*
 * Holds a canvas group, image and rect transform, plus inspector-hidden lifetime, colour, offset,
 * speed, transform and RoleCpt values; it has no methods, so other code must set and read them.
 */
using IxdeZo.Role;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
	public class UBuffText : MonoBehaviour
	{
		public CanvasGroup LayoutRoot;
		public Image Image;
		public RectTransform Rect;
		[HideInInspector]
		public float LifeTime;
		[HideInInspector]
		public Color Color;
		[HideInInspector]
		public UGuidance Movement;
		[HideInInspector]
		public float XCountervail;
		[HideInInspector]
		public float YCountervail;
		[HideInInspector]
		public float Speed;
		[HideInInspector]
		public Transform Trans;
		[HideInInspector]
		public float YQuickness;
		[HideInInspector]
		public float YQuicknessScaleFactor;
		[HideInInspector]
		public RoleCpt RoleCpt;
	}
}
