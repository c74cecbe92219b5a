/*
 * Shows one player's summary card: name plate, job text, a stat line, head icon and frame, and a
 * VIP badge. Awake calls the virtual LoadContent so subclasses can find extra widgets. When the
 * object has a UIButton, Awake also makes a click open the friends manager's simple info for the
 * current hero. SetHeroInfo stores the hero and a display key, then calls the virtual RefreshUI,
 * which subclasses extend after calling the base version. The nested PlayerInfoData carries one
 * PvpSimpleInfo as a LoopItemData entry.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using IxdeZo.UI;

namespace IxdeZo.UI
{
	public class PlayerInfoItem : MonoBehaviour
    {
	    public class PlayerInfoData : LoopItemData
        {
            public PvpSimpleInfo ThisHeroInfo;

            public PlayerInfoData(PvpSimpleInfo hero)
            {
                ThisHeroInfo = hero;
            }
        }

		protected GameObject HeroName;
		protected UILabel label_heroType;
		protected UILabel label_power;

		protected UISprite headIcon;
		protected UISprite headFrame;

		protected UILabel label_privilege;
		protected GameObject privilege;

		protected PvpSimpleInfo thisHeroInfo;

		protected string key;

		/// <summary>
		/// The click handler reads thisHeroInfo at click time, not at registration, so it uses
		/// whichever hero was last passed to SetHeroInfo.
		/// </summary>
		protected virtual void Awake()
		{
			LoadContent();

		    if (GetComponent<UIButton>() != null)
		    {
		        UIEventListener.Get(gameObject).onClick = (go) =>
		        {
		            Singleton<FriendsManager>.Instance.ShowSimpleInfo(thisHeroInfo.HeroUUID);
                };
            }
		}
		
		protected virtual void LoadContent()
		{
			HeroName = MMUIHelper.FindDeepChild(gameObject, "HeroName").gameObject;
			label_heroType = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_heroType");
			label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");
			headIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
			headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
			label_privilege = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_privilege");
			privilege = MMUIHelper.FindDeepChild(gameObject, "privilege").gameObject;
		}

		// Use this for initialization
		private void Start () 
		{

		}
		
		// Update is called once per frame
		private void Update () 
		{
		
		}

		public virtual void RefreshUI()
		{
			label_heroType.text = MMUIHelper.BuildString(HeroUIUtil.GetHeroTypeDes(thisHeroInfo.HeroType, thisHeroInfo.TotalLevel));
		    
            // key selects the stat on the second label. "Stage" gives the furthest stage and
            // "Bonus" the bonus score. "Power", "PVP", an empty key or any other value gives fight
            // power.
            switch(key)
            {

                case "Power":
                {
                    label_power.text = MMUIHelper.BuildString(Localization.Get("heroPower"), ": ", thisHeroInfo.FightPower);
                    break;
                }

                case "PVP":
                {
                    label_power.text = MMUIHelper.BuildString(Localization.Get("heroPower"), ": ", thisHeroInfo.FightPower);
                    break;
                }
                case "Stage":
                {
                    label_power.text = MMUIHelper.BuildString("最远关卡", ": ", thisHeroInfo.CurMaxStage);
                    break;
                }
                case "Bonus":
                {
                    label_power.text = MMUIHelper.BuildString("赏金", ": ", thisHeroInfo.BonusScore);
                    break;
                }
                default:
                {
                    label_power.text = MMUIHelper.BuildString(Localization.Get("heroPower"), ": ", thisHeroInfo.FightPower);
                    break;
                }
            }
			
			HeroName.GetComponent<HeroNameUI>().RefreshName(thisHeroInfo.UserHeroName, thisHeroInfo.RebornLevel, thisHeroInfo.CardType, (int)thisHeroInfo.CurLevel);
			headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(thisHeroInfo.HeroType);
			headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(thisHeroInfo.FrameID);
			label_privilege.text = "VIP" + thisHeroInfo.Privilege.ToString();

			// The VIP badge is shown only for privilege above zero, although the label text is
			// still set for VIP0.
			privilege.SetActive(thisHeroInfo.Privilege > 0 ? true : false);
		}

		/// <summary>
		/// key1 defaults to an empty string, which RefreshUI handles in its fight power default
		/// case.
		/// </summary>
		public virtual void SetHeroInfo(PvpSimpleInfo hero, string key1 = "")
		{
		    key = key1;
			thisHeroInfo = hero;
			RefreshUI();
		}
		
		
	}
}
