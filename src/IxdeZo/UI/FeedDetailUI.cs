/*
 * Shows one pet feed item: its value, the current hero's stack count, and a gray or colored look.
 * Clicking it feeds the item to the pet once, and holding it down feeds it repeatedly. Awake finds
 * the child widgets and hooks the click. SetPetFeed must run before any click or refresh, because
 * RefreshUI and UsePetFeed read the item and pet it stores. OnPress sets a held flag, and Update
 * turns that flag into one UsePetFeed call every 0.2 seconds.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;


namespace IxdeZo.UI
{
	public class FeedDetailUI : MonoBehaviour
	{
		private UISprite feedFrame;
		private UITexture feedIcon;
		private UILabel label_des;
		private UILabel label_num;

		private GameObject curse;

		private bool IsDown = false;
		private float duration = 0;
		private ItemInfo ThisPefFeed;

		private PetInfo thisPet;

		void Awake()
		{
			LoadContent();

			UIEventListener.Get(gameObject).onClick = UsePetFeed;
		}

		void Update()
		{
			if (IsDown)
			{
				// Holding does nothing while NextLevelUpNum is -1, but a plain click still reaches
				// UsePetFeed, which checks only the stack count.
				if ((int)this.thisPet.NextLevelUpNum == -1)
					return;
				duration += Time.deltaTime;
				// The timer restarts at zero after each feed, so holding for one second gives
				// about five feeds.
				if (duration >= 0.2f)
				{
					duration = 0;
					UsePetFeed(gameObject);
				}
			}
		}

		private void LoadContent()
		{
			feedFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "feedFrame");
			feedIcon = MMUIHelper.FindDeepChild<UITexture>(gameObject, "feedIcon");
			label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
			label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");

			curse = MMUIHelper.FindDeepChild(gameObject, "curse").gameObject;
		}

		public void SetPetFeed(ItemInfo petFeed, PetInfo pet)
		{
			ThisPefFeed = petFeed;
			thisPet = pet;
			RefreshUI();

			// The handler is replaced on every call, and the lambda captures petFeed, so the popup
			// always shows the latest feed with CanBuy set.
			UIEventListener.Get(curse.gameObject).onClick = (go) =>
			{
				Singleton<MMUIManager>.Instance.OpenWindow("SourceTipsPopup", MMUIHelper.Hash("ItemInfo", petFeed, "CanBuy", true));
			};
		}

		public void RefreshUI()
		{

			label_des.text = "经验 +" + ThisPefFeed.UsedValue.ToString();
			label_num.text = User.Me.CurHero.ItemInfoList[ThisPefFeed].ToString();
			// An empty or negative stack grays the icon, shows curse and uses the kuang_1 frame;
			// otherwise ItemUIUtil picks the item's own frame.
			if ((int)User.Me.CurHero.ItemInfoList[ThisPefFeed] <= 0)
			{
				feedIcon.shader = Shader.Find("Unlit/Transparent Colored Gray");
				curse.SetActive(true);
				feedFrame.spriteName = "kuang_1";
			}
			else
			{
				curse.SetActive(false);
				feedIcon.shader = Shader.Find("Unlit/Transparent Colored");

				feedFrame.spriteName = ItemUIUtil.GetItemFrameSpriteName(ThisPefFeed);
			}
		}

		public void UsePetFeed(GameObject btn)
		{
            // Clicks and held repeats send nothing to PetManager when the stack is empty; this
            // method does not refresh the labels itself.
            if ((int)User.Me.CurHero.ItemInfoList[ThisPefFeed] <= 0)
            {
                return;
            }
            Singleton<PetManager>.Instance.PetLevelUp(thisPet, ThisPefFeed);
		}

		/// <summary>
		/// NGUI sends OnPress to this object. Both branches zero the timer, so a new press waits a
		/// full 0.2 seconds before its first repeat.
		/// </summary>
		private void OnPress(bool isPress)
		{
			if (isPress)
			{
				IsDown = true;
				duration = 0;
			}
			else
			{
				IsDown = false;
				duration = 0;
			}
		}
	}
}
