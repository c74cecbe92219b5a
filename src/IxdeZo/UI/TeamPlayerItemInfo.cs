/*
 * One row in a friend-selection list, showing a FriendInfo's head, name, occupation, power,
 * likability bonus and VIP badge. Awake resolves the child widgets and wires the attribute-help
 * button. SetThisFriendInfo then stores the friend, refreshes the widgets and rebinds click
 * handlers, which read the stored friend at click time. The nested TeamPlayerItemData carries a
 * FriendInfo through the looping scroll view, and FriendComparer orders friends for display.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class TeamPlayerItemInfo : MonoBehaviour
    {

        UISprite headIcon;
        UISprite headFrame;
        protected GameObject HeroName;
        protected UILabel label_privilege;
        protected GameObject privilege;
        UILabel label_heroType;
        UILabel label_power;
        UILabel label_likability;
        UILabel label_pro;
        UISprite attr_add;
        GameObject btn_go;
        GameObject btn_attrIntro;

        FriendInfo thisFriendInfo;

        /// <summary>
        /// Lets the loop scroll view's row callback hand its FriendInfo to SetThisFriendInfo.
        /// </summary>
        public class TeamPlayerItemData : LoopItemData
        {
            public FriendInfo thisFriend;

            public TeamPlayerItemData(FriendInfo friend)
            {
                thisFriend = friend;
            }
        }

        /// <summary>
        /// Orders by likability descending, then by power descending. Likability 5 comes before 3.
        /// With equal likability, power 200 comes before 100, because negating CompareTo(100, 200)
        /// gives a positive result.
        /// </summary>
        public class FriendComparer : IComparer<FriendInfo>
        {
            public int Compare(FriendInfo x, FriendInfo y)
            {
                if (x.Likability > y.Likability)
                {
                    return -1;
                }
                else if (x.Likability == y.Likability)
                {
                    return -x.Power.CompareTo(y.Power);
                }
                else
                {
                    return 1;
                }
            }
        }

        void Awake()
        {
            LoadContent();
            // Bound once in Awake because the help text does not depend on which friend the row
            // shows.
            UIEventListener.Get(btn_attrIntro).onClick = ShowAttriIntro;
        }

        private void LoadContent()
        {
            headIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
            headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
            HeroName = MMUIHelper.FindDeepChild(gameObject, "HeroName").gameObject;
            label_heroType = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_heroType");
            label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");
            label_likability = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_likability");
            attr_add = MMUIHelper.FindDeepChild<UISprite>(gameObject, "attr_add");
            btn_go = MMUIHelper.FindDeepChild(gameObject, "btn_go").gameObject;
            btn_attrIntro = MMUIHelper.FindDeepChild(gameObject, "btn_attrIntro").gameObject;
            label_pro = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_pro");
            label_privilege = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_privilege");
            privilege = MMUIHelper.FindDeepChild(gameObject, "privilege").gameObject;
        }


        void Start()
        {
        }

        void Update()
        {
        }

        public void SetThisFriendInfo(FriendInfo friend)
        {
            // The handlers below read thisFriendInfo when clicked, so a row re-bound to another
            // friend acts on the newest one. Assigning with = replaces earlier handlers instead of
            // stacking them.
            thisFriendInfo = friend;
            RefreshUI();

            // The row itself opens the friend's details only when it carries a UIButton.
            if (gameObject.GetComponent<UIButton>() != null)
            {
                UIEventListener.Get(gameObject).onClick = (p) =>
                    {
                        FriendsManager.Instance.ShowSimpleInfo(thisFriendInfo);
                    };
            }

            // The optional spr_rec marker is shown only for players not in FriendsList.
            Transform recommend = MMUIHelper.FindDeepChild(gameObject, "spr_rec");
            if (recommend != null)
            {
                recommend.gameObject.SetActive(!FriendsManager.Instance.FriendsList.Contains(thisFriendInfo));
            }

            UIEventListener.Get(btn_go).onClick = (p) =>
                {
                    SecretStageManager.Instance.SelectTeamMate(thisFriendInfo);
                };
        }

        public void RefreshUI()
        {
            headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(thisFriendInfo.HType);
            headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(thisFriendInfo.FrameId);
            HeroName.GetComponent<HeroNameUI>().RefreshName(thisFriendInfo.Name, thisFriendInfo.RebornLevel, thisFriendInfo.CardType ,thisFriendInfo.CurLevel);
            // The occupation description is chosen from the sum of upgrade and reborn levels.
            label_heroType.text = MMUIHelper.BuildString(Localization.Get("occupation"), ": ", HeroUIUtil.GetHeroTypeDes(thisFriendInfo.HType, thisFriendInfo.UpgradeLevel + thisFriendInfo.RebornLevel));
            label_power.text = MMUIHelper.BuildString(Localization.Get("heroPower"), ": ", thisFriendInfo.Power);
            label_likability.text = MMUIHelper.BuildString("亲密度", ": ", thisFriendInfo.Likability);
            // The fill bar and the percent text come from the same LikabilityToPro value; "0.0%"
            // formats 0.85 as 85.0%.
            attr_add.fillAmount = LikabilityHelper.LikabilityToPro(thisFriendInfo.Likability);
            label_pro.text = LikabilityHelper.LikabilityToPro(thisFriendInfo.Likability).ToString("0.0%");
            label_privilege.text = "VIP" + thisFriendInfo.Privilege.ToString();
            // The VIP badge is visible only for privilege above zero, though its text is set
            // either way.
            privilege.SetActive(thisFriendInfo.Privilege > 0);
        }

        public void ShowAttriIntro(GameObject btn)
        {
            string content = "1.新结交的好友进入组队秘境时，属性为真实属性的[6DF144FF]80%[-]\r\n2.随着好友亲密度的提升，组队秘境中的好友属性可提升至[6DF144FF]100%[-]";
            MessageHelper.ShowNormalText(content, "属性加成说明");
        }

    }
}
