/*
 * Draws one hero slot in one of three states: locked, empty or filled. The state comes from the
 * user's unlocked slot count and an optional assigned hero. SetInfo stores the hero and redraws,
 * and RefreshUI can also be called on its own to re-check the lock.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System;
using UnityEngine;

namespace IxdeZo.UI
{
	public class HeroBanner : MonoBehaviour
	{
		private GameObject empty;

		private GameObject existed;

		private UILabel nameLabel;

		private UILabel detailLabel;

		private GameObject lockObj;

		/// <summary>
		/// Slot number compared with User.Me.GetUnlockedSlotNum(). For example, with 2 unlocked
		/// slots, banners 1 and 2 are open, while banner 3 gives 2 &lt; 3 and shows the lock.
		/// </summary>
		[SerializeField]
		private int bannerId;

		public HeroBaseData ThisHeroBaseData
		{
			get;
			private set;
		}

		private void Awake()
		{
			this.empty = base.transform.FindChild("empty").gameObject;
			this.existed = base.transform.FindChild("existed").gameObject;
			this.nameLabel = MMUIHelper.FindDeepChild<UILabel>(this.existed, "nameLabel");
			this.detailLabel = MMUIHelper.FindDeepChild<UILabel>(this.existed, "detailLabel");
			this.lockObj = base.transform.FindChild("lock").gameObject;
		}

		public void RefreshUI()
		{
			if (User.Me.GetUnlockedSlotNum() < this.bannerId)
			{
				// A locked slot hides both the empty and filled views even when a hero is
				// assigned.
				this.empty.SetActive(false);
				this.existed.SetActive(false);
				this.lockObj.SetActive(true);
			}
			else
			{
				this.lockObj.SetActive(false);
				if (this.ThisHeroBaseData != null)
				{
					this.empty.SetActive(false);
					this.existed.SetActive(true);
					// The stored HeroType string is parsed into the enum to index
					// HeroManager.HeroTypeDic; Enum.Parse throws on a string that matches no
					// member.
					HeroType key = (HeroType)Enum.Parse(typeof(HeroType), this.ThisHeroBaseData.HeroType);
					this.nameLabel.text = this.ThisHeroBaseData.UserHeroName;
					this.detailLabel.text = MMUIHelper.BuildString(new object[]
					{
						"Lv",
						this.ThisHeroBaseData.UserHeroLevel,
						" ",
						HeroUIUtil.GetHeroTypeDes(Singleton<HeroManager>.Instance.HeroTypeDic[key].HeroType)
					});
				}
				else
				{
					this.empty.SetActive(true);
					this.existed.SetActive(false);
				}
			}
		}

		public void SetInfo(HeroBaseData hBaseData)
		{
			this.ThisHeroBaseData = hBaseData;
			this.RefreshUI();
		}
	}
}
