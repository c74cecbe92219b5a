/*
 * Switches a hero-type selection button between its selected and unselected looks. The heroType
 * set in the inspector picks which pair of icon sprites to use. SetState changes the button
 * background, the button's normal sprite, the icon, and the name label's position and colour
 * together. Awake resolves the icon and name children first, so SetState needs the object to have
 * woken.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class HeroTypeItemUI : MonoBehaviour
    {
        private UISprite icon;

        private UILabel name;

        [SerializeField]
        private HeroType heroType;

        private void Awake()
        {
            this.LoadContent();
        }

        private void LoadContent()
        {
            this.icon = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "icon");
            this.name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "name");
        }

        public void SetState(bool isSelect)
        {
            if (isSelect)
            {
                // Both the sprite and the button's normalSprite are changed so the button and its
                // sprite stay on the same background.
                base.GetComponent<UISprite>().spriteName = "chuangjian_button_3";
                base.GetComponent<UIButton>().normalSprite = "chuangjian_button_3";
                this.icon.spriteName = this.GetSelectIconName();
                // The selected state lowers the name label 12.9 units, from y -70 to -82.9, and
                // tints it pale yellow; the unselected branch puts it back at -70 in white.
                this.name.transform.localPosition = new Vector3(1.7f, -82.9f, 0f);
                this.name.color = new Color(1f, 0.95686275f, 0.72156864f, 1f);
            }
            else
            {
                base.GetComponent<UISprite>().spriteName = "chuangjian_button_2";
                base.GetComponent<UIButton>().normalSprite = "chuangjian_button_2";
                this.icon.spriteName = this.GetCommonIconName();
                this.name.transform.localPosition = new Vector3(1.7f, -70f, 0f);
                this.name.color = Color.white;
            }
        }

        /// <summary>
        /// Maps the serialized hero type to its selected-state icon; any type outside the four
        /// cases returns an empty name.
        /// </summary>
        private string GetSelectIconName()
        {
            switch (this.heroType)
            {
                case HeroType.Warrior:
                    return "chuangjian_2_6";
                case HeroType.Mage:
                    return "chuangjian_2_8";
                case HeroType.Archer:
                    return "chuangjian_2_7";
                case HeroType.Knight:
                    return "chuangjian_2_5";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same mapping for the unselected state, with a separate sprite for each of the four
        /// types.
        /// </summary>
        private string GetCommonIconName()
        {
            switch (this.heroType)
            {
                case HeroType.Warrior:
                    return "chuangjian_2_2";
                case HeroType.Mage:
                    return "chuangjian_2_4";
                case HeroType.Archer:
                    return "chuangjian_2_3";
                case HeroType.Knight:
                    return "chuangjian_2_1";
                default:
                    return string.Empty;
            }
        }
    }
}
