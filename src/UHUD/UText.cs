/*
 * Holds the state of one floating combat text. UHUDText.NewText fills the hidden fields. On each
 * repaint UHUDText.OnGUI advances LifeTime, fades Color, grows YQuickness by YQuicknessScaleFactor
 * per second and adds drift to XCountervail and YCountervail, which are offsets from the anchor
 * point.
 */
using IxdeZo.Role;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
    public class UText : MonoBehaviour
    {
        public CanvasGroup LayoutRoot;
        public Text Text;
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
        public int Size;
        
        [HideInInspector]
        public float Speed;
        
        [HideInInspector]
        public string Tex;
        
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
