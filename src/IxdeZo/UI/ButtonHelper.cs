using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// A window's tab buttons: the chosen tab shows the bright sprite, the others the dim one.
    /// </summary>
    public static class ButtonHelper
    {
        public static void SetButtonActive(GameObject button)
        {
            SetSprite(button, "beibao_button_1");
        }

        public static void SetButtonDisActive(GameObject button)
        {
            SetSprite(button, "beibao_button_2");
        }

        private static void SetSprite(GameObject button, string spriteName)
        {
            UISprite sprite = button.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = spriteName;
            }
            UIButton uiButton = button.GetComponent<UIButton>();
            if (uiButton != null)
            {
                uiButton.normalSprite = spriteName;
            }
        }
    }
}
