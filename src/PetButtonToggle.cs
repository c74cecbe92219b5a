/*
 * A page-tab button tagged with a PageType that swaps between two sprites for its on and off
 * states.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

public class PetButtonToggle : MonoBehaviour
{
    public IxdeZo.UI.PageType TheButtonType;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
    /// <summary>
    /// Both the sprite and UIButton's normalSprite are set so the chosen look survives hover and
    /// press.
    /// </summary>
    public void SetActive(bool isActive)
    {
        if (isActive)
        {
            GetComponent<UISprite>().spriteName = "5.7_button_1";
            GetComponent<UIButton>().normalSprite = "5.7_button_1";
        }
        else
        {
            GetComponent<UISprite>().spriteName = "5.7_button_2";
            GetComponent<UIButton>().normalSprite = "5.7_button_2";
        }
    }
}
