/*
 * Holds a skill progress bar's UI references and the role that UHUDLifeBar.NewSkillProgressBar
 * assigns it.
 */
using IxdeZo.Role;
using UnityEngine;
using UnityEngine.UI;

namespace UHUD
{
    public class USkillProgressBar : MonoBehaviour
    {
        public CanvasGroup LayoutRoot;
        public Image Bar;
        public Text Text;
        public RectTransform Rect;

        [HideInInspector]
        public RoleCpt Role;
    }
}
