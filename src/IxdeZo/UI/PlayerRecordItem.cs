/*
 * One row of the PVP battle history. Awake looks up the child widgets, and SetRecordInfo stores a
 * PvpRecordInfo and redraws it through RefreshUI. RefreshUI fills in the name, VIP badge, head
 * icon and frame, win or lose sprite, signed rank change with its colour and arrow, and the match
 * time. The nested PvpRecordData wraps a record as LoopItemData so it can pass through a
 * LoopScrollView, and PvpRecordPopup unwraps it to call SetRecordInfo.
 */
using FensaVel.UI;
using UnityEngine;
using FensaVel;
using IxdeZo;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class PlayerRecordItem : MonoBehaviour {

		protected GameObject HeroName;//名字
		protected UILabel label_privilege;
		protected GameObject privilege;
		private UILabel label_heroType;
		private UILabel label_power;
		private UISprite headIcon;
		private UISprite headFrame;
		private UILabel label_time;
		private UILabel label_rankChange;
		private UISprite sprite_win;
		private Transform sprite_npc;
		private UISprite upOrdown;

		private PvpRecordInfo thisRecordInfo;

		void LoadContent() {
			headIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
            headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
            HeroName = MMUIHelper.FindDeepChild(gameObject, "HeroName").gameObject;

            label_time = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_time");
            label_rankChange = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rankChange");
            sprite_win = MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_win");
            upOrdown = MMUIHelper.FindDeepChild<UISprite>(gameObject, "upOrdown");

            label_privilege = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_privilege");
            privilege = MMUIHelper.FindDeepChild(gameObject, "privilege").gameObject;

            sprite_npc = MMUIHelper.FindDeepChild(gameObject, "sprite_npc");
        }

        void Awake()
        {
            LoadContent();
        }

		 /// <summary>
		 /// SetRecordInfo must be called before RefreshUI, because RefreshUI reads thisRecordInfo
		 /// without a null check.
		 /// </summary>
		 public void SetRecordInfo(PvpRecordInfo hero)
         {
            thisRecordInfo = hero;
			RefreshUI();
 		}

		public void RefreshUI()
		{
			// The VIP badge shows only for a Privilege above zero, but the label text below is set
			// either way, e.g. "VIP0" while hidden.
			privilege.SetActive(thisRecordInfo.Privilege > 0);

            HeroName.GetComponent<HeroNameUI>().RefreshName(
                thisRecordInfo.Name,
                thisRecordInfo.RebornLevel,
                thisRecordInfo.CardType,
                thisRecordInfo.CurLevel
            );

            label_privilege.text = "VIP" + thisRecordInfo.Privilege;

			headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(thisRecordInfo.HeroType);
			headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(thisRecordInfo.FrameId);

			sprite_win.spriteName = thisRecordInfo.IsWin ? "5.5_3_1" : "5.5_3_2";

            // The three branches cover every sign of RankDelta. A delta of +5 shows "+5" in green.
            // A delta of -3 shows "-3" in red-orange, where the minus comes from ToString. A delta
            // of 0 hides the label.
            if (thisRecordInfo.RankDelta > 0){
				label_rankChange.gameObject.SetActive(true);
				label_rankChange.text = "+" + thisRecordInfo.RankDelta;
				label_rankChange.color = new Color(0.0f, 1.0f, 0.2274509f);
			}
			if (thisRecordInfo.RankDelta == 0){
				label_rankChange.gameObject.SetActive(false);
			}
			if (thisRecordInfo.RankDelta < 0){
				label_rankChange.gameObject.SetActive(true);
				label_rankChange.text = thisRecordInfo.RankDelta.ToString();
				label_rankChange.color = new Color(1.0f, 0.2117647f, 0.0f);
			}

            // The arrow is hidden at zero. Its sprite is still assigned then, and it takes the
            // second sprite because 0 is not greater than 0.
            upOrdown.gameObject.SetActive(thisRecordInfo.RankDelta != 0);
            upOrdown.spriteName = thisRecordInfo.RankDelta > 0 ? "5.5_4_1" : "5.5_4_2";
			label_time.text = TimeViewHelper.GetTimeString(thisRecordInfo.PvpMeetTime);

            // This row's prefab may lack sprite_npc, which is why it is checked for null. The
            // marker shows when the UUID has fewer than 7 characters, e.g. "12345".
            if (sprite_npc != null)
            {
                sprite_npc.gameObject.SetActive(thisRecordInfo.UUID.Length < 7);
            }
		}

        /// <summary>
        /// 将要传递的服务器数据
        /// </summary>
        public class PvpRecordData : LoopItemData
        {
            /// <summary>
            /// This is a public field because PvpRecordPopup's binder reads it directly to call
            /// SetRecordInfo.
            /// </summary>
            public PvpRecordInfo thisRecord;

            public PvpRecordData(PvpRecordInfo record)
            {
                this.thisRecord = record;
            }
        }

	}
}
