/*
 * Sets a badge button's sprite from a numeric id; ChooseGuildBadgePopup passes ids 1 to 8 right
 * after creating each button. InitIcon writes to the UISprite that Awake caches, so Awake must
 * have run first.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;

public class ChooseGuildIconButton : MonoBehaviour {

    UISprite thisicon;

    public void Register(string type)
    {
        Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
    }
    public void Obsolete()
    {

    }

    public void EventHandler(string key, Hashtable hash)
    {
        if (gameObject.activeSelf)
        {

        }
    }
    private void Awake()
    {
        thisicon = this.gameObject.GetComponent<UISprite>();

    }

    /// <summary>
    /// Each id from 1 to 8 selects the sprite name ending in that same digit. Any other id leaves
    /// the current sprite name unchanged.
    /// </summary>
    public void InitIcon(int ID)
    {
        switch (ID)
        {
            case 1:
                thisicon.spriteName = "5.8_tb_1";
                break;
            case 2:
                thisicon.spriteName = "5.8_tb_2";
                break;
            case 3:
                thisicon.spriteName = "5.8_tb_3";
                break;
            case 4:
                thisicon.spriteName = "5.8_tb_4";
                break;
            case 5:
                thisicon.spriteName = "5.8_tb_5";
                break;
            case 6:
                thisicon.spriteName = "5.8_tb_6";
                break;
            case 7:
                thisicon.spriteName = "5.8_tb_7";
                break;
            case 8:
                thisicon.spriteName = "5.8_tb_8";
                break;

        }


    }
}
