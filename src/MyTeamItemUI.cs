/*
 * Card that shows one player's head icon, frame, name and level, class and power from a
 * FriendInfo. SetThisFriendInfo stores the info, makes the card open the TeamPlayerPopup when it
 * carries a UIButton, and redraws it through RefreshUI. The same component displays both the local
 * player and a teammate in the team popup.
 */
using System;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using UnityEngine;

public class MyTeamItemUI : MonoBehaviour
{
    private UISprite headIcon;
    private UISprite headFrame;
    private UILabel label_NameLevel;
    private UILabel label_heroType;
    private UILabel label_power;
    private FriendInfo thisFriendInfo;


    void Awake()
    {
        LoadContent();

    }

    public void SetThisFriendInfo(FriendInfo friend)
    {
        thisFriendInfo = friend;

        // Only cards that have a UIButton become clickable; the others just display.
        if (GetComponent<UIButton>() != null)
        {
            UIEventListener.Get(gameObject).onClick = (go) =>
            {
                MMUIManager.Instance.OpenWindow("TeamPlayerPopup");
            };
        }

        RefreshUI();

    }
    public void LoadContent()
    {
        headIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
        headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
        label_NameLevel = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_NameLevel");
        label_heroType = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_heroType");
        label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");

    }

    public void RefreshUI()
    {
		Transform sprite_recommend = MMUIHelper.FindDeepChild(this.gameObject, "spr_rec");
		if (sprite_recommend != null) 
		{
			// The optional "spr_rec" marker is shown only for players who are not in the friends
			// list.
			sprite_recommend.gameObject.SetActive (!FriendsManager.Instance.FriendsList.Contains (thisFriendInfo));
		}
        headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(thisFriendInfo.HType);
        headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(thisFriendInfo.FrameId);
        label_NameLevel.text = MMUIHelper.BuildString(new object[] { thisFriendInfo.Name, "  ", "Lv", thisFriendInfo.CurLevel });
        // The class description is looked up with UpgradeLevel plus RebornLevel, so 2 and 1 give
        // 3.
        label_heroType.text = MMUIHelper.BuildString(new object[] { Localization.Get("occupation"), ":", HeroUIUtil.GetHeroTypeDes(thisFriendInfo.HType, thisFriendInfo.UpgradeLevel+ thisFriendInfo.RebornLevel) });
        label_power.text = MMUIHelper.BuildString(new object[] { Localization.Get("heroPower"), ":", thisFriendInfo.Power });
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
