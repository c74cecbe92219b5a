/*
 * Switches an NGUI button between two sprites to give it an on or an off look.
 */
using UnityEngine;

public class ToggleButtonhelper : MonoBehaviour
{
    private UISprite theSprite;
    private UIButton theButton;

    void Awake()
    {
        // Both components must be on the same GameObject, and SetActive needs Awake to have run
        // first.
        theSprite = GetComponent<UISprite>();
        theButton = GetComponent<UIButton>();
    }

    public void SetActive(bool isActive)
    {
        if (isActive)
        {
            theSprite.spriteName = "4.1_button_2_1";
            // normalSprite is set too, so the button goes back to this sprite after a hover or
            // press.
            theButton.normalSprite = "4.1_button_2_1";
        }
        else
        {
            theSprite.spriteName = "4.1_button_2_2";
            theButton.normalSprite = "4.1_button_2_2";
        }
    }
}
