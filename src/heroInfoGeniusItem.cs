/*
 * Fills one genius icon in a hero info panel from a GeniusInfo; XLua's LuaCallCSharp attribute
 * lets Lua scripts call RefreshUI directly.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using XLua;

[LuaCallCSharp]
public class heroInfoGeniusItem : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 超C#层刷新UI为了性能
    /// </summary>
    public void RefreshUI(GeniusInfo genius)
    {
        GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(genius);
        MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame").spriteName = GeniusUIUtil.GetGeniusFrameSprite(genius);
        UILabel label = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        // The label shows the name on one line and, on the next, the level followed by the
        // localized lv text.
        label.text = MMUIHelper.BuildString(new object[] { genius.Name, "\r\n", genius.CurrentLevel, Localization.Get("lv") });
    }
}
