/*
 * Shows a hero's name, level and up to two badge icons. Awake finds the labels and the two icon
 * objects by child name, and RefreshName fills them, handing badges to the icons from the front so
 * that no used icon follows an empty one.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.UI;

public class HeroNameUI : MonoBehaviour
{
    private GameObject icon1;
    private GameObject icon2;
    protected UILabel label_name;
    protected UILabel label_level;

    /// <summary>
    /// Icon slots in display order. RefreshName indexes into this list by badge position, so it
    /// needs one entry for each possible badge, which is two.
    /// </summary>
    private List<GameObject> icons = new List<GameObject>();

	// Use this for initialization
	void Start () {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Awake()
    {
        LoadContent();
    }

    protected virtual void LoadContent()
    {
        label_name = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_name");
        label_level = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_level");
        icon1 = MMUIHelper.FindDeepChild(this.gameObject, "icon1").gameObject;
        icon2 = MMUIHelper.FindDeepChild(this.gameObject, "icon2").gameObject;

        icons.Add(icon1);
        icons.Add(icon2);
    }

    public void RefreshName(string name,int rebornLevel,int cardType,int curLevel)
    {
        label_name.text = name;
        label_level.text = "Lv." + curLevel;
        foreach (var obj in icons)
        {
            obj.SetActive(false);
        }
        List<string> spriteNames = new List<string>();
        if (rebornLevel > 0)
        {
            spriteNames.Add("ding_8_" + rebornLevel);
        }
        if (cardType > 0)
        {
            spriteNames.Add("ding_10_" + cardType);
        }
        // Badges fill icons from the front. For example, rebornLevel 0 and cardType 2 give one
        // name, "ding_10_2", shown on icon1 while icon2 stays hidden.
        for (var i = 0; i < spriteNames.Count; i++)
        {
            icons[i].SetActive(true);
            icons[i].GetComponent<UISprite>().spriteName = spriteNames[i];
        }
    }
}
