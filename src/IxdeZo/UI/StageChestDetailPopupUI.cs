/*
 * Shows the next stage-milestone chest and lets the hero claim it. Chest n unlocks once the hero's
 * furthest stage is past n times ten. OnWindowOpen picks the first unclaimed chest, and SetDetail
 * draws its title, up to three reward icons and the claim button state. GetReward grants the
 * rewards and records the id in the hero's claimed list, then moves the popup to the next chest
 * while any remain.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class StageChestDetailPopupUI : MMUIBaseWindow
	{
		private Transform bg;
		private Transform contentBg;

		private GameObject btn_get;
		private UILabel label_title;
		private GameObject btn_close;

		[SerializeField]
		private GameObject pre_diamond;
		[SerializeField]
		private GameObject pre_item;
		[SerializeField]
		private GameObject pre_geniusFrag;

		/// <summary>
		/// The chest currently displayed. GetReward claims it and then replaces it with the next
		/// one.
		/// </summary>
		private StageChestInfo thisStageChestInfo;

		/// <summary>
		/// Three reward slots in one row; the n-th reward takes the n-th slot at 0.8 scale.
		/// </summary>
		private Vector3[] positions = new Vector3[]
		{
			new Vector3(-122f,  -78f, 0f),
			new Vector3(   0f,  -78f, 0f),
			new Vector3( 122f,  -78f, 0f),
		};

		public override void LoadContent ()
		{
			base.LoadContent ();

			bg = MMUIHelper.FindDeepChild(gameObject , "bg");
			contentBg = MMUIHelper.FindDeepChild(gameObject , "contentBg");

			btn_get = MMUIHelper.FindDeepChild(gameObject , "btn_get").gameObject;
			label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject , "label_title");
			btn_close = MMUIHelper.FindDeepChild(gameObject , "btn_close").gameObject;
		}

		public override void OnInitialize ()
		{
			base.OnInitialize ();

			UIEventListener.Get(btn_get).onClick = GetReward;

			// The close button closes the popup by its window name through the manager.
			UIEventListener.Get(btn_close).onClick = delegate(GameObject obj ) {
								Singleton<MMUIManager>.Instance.CloseWindow("StageChestDetailPopup" , null);
			};
		}

		public override void OnWindowOpen (Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen (hash, windowInfoData);

			// Chests are claimed in order, so the next id is the claimed count plus one, e.g. 2
			// claimed gives chest 3; once all are claimed, the last one with its button off, as
			// GetReward leaves it.
			int stageChestToGet = Mathf.Min(User.Me.CurHero.StageChestGetList.Count+1, Singleton<StageManager>.Instance.StageChestRewardList.Count);

			thisStageChestInfo = Singleton<StageManager>.Instance.StageChestRewardList.Find(delegate(StageChestInfo scInfo) {
				return (scInfo.Id == stageChestToGet);
			});

			SetDetail(thisStageChestInfo);
			// This check comes after SetDetail because SetDetail may have enabled the button; a
			// chest that is already claimed ends up disabled.
			if(User.Me.CurHero.StageChestGetList.Contains(stageChestToGet))
				btn_get.GetComponent<UIButton>().isEnabled = false;
		}

		public void SetDetail(StageChestInfo scInfo)
		{
			// The title and the unlock test read the field, while the rewards come from the
			// argument, and both callers pass the field. For example, chest 3 needs a max stage
			// above 30: 31 enables the button, 30 does not.
			label_title.text = "通过"+thisStageChestInfo.Id*10+"关之后可领取";

			if(User.Me.CurHero.CurMaxStage > thisStageChestInfo.Id*10)
			{
				btn_get.GetComponent<UIButton>().isEnabled = true;
			}
			else
			{
				btn_get.GetComponent<UIButton>().isEnabled = false;
			}

			MMUIHelper.DestroyAllChildren(contentBg);
			int count = 0;

			foreach(CommonRewardData reward in scInfo.RewardList)
			{
				switch(reward.RewardType)
				{
					case CommonRewardType.Diamond:
						GameObject diamond = GameObject.Instantiate(pre_diamond) as GameObject;
						diamond.transform.SetParent(contentBg);
						diamond.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
						diamond.transform.localPosition = positions[count];
						
						diamond.transform.FindChild("label_name").GetComponent<UILabel>().text = Localization.Get("diamond")+" x"+reward.Value;
						break;
					case CommonRewardType.Item:
						GameObject item = GameObject.Instantiate(pre_item) as GameObject;
						item.transform.SetParent(contentBg);
						item.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
						item.transform.localPosition = positions[count];
						
						item.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(reward.Item);
						item.transform.FindChild("label_name").GetComponent<UILabel>().text = reward.Item.Name+" x"+reward.Value;
						break;
					case CommonRewardType.GeniusFrag:
						GameObject geniusFrag = GameObject.Instantiate(pre_geniusFrag) as GameObject;
						geniusFrag.transform.SetParent(contentBg);
						geniusFrag.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
						geniusFrag.transform.localPosition = positions[count];
						
						geniusFrag.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(reward.Genius);
						geniusFrag.transform.FindChild("label_name").GetComponent<UILabel>().text = reward.Genius.Name+" x"+reward.Value;
						break;
				}
				// count advances for every reward, so a reward type the switch does not match
				// leaves its slot empty.
				count++;
			}
		}

		private void GetReward(GameObject button)
		{
			foreach(CommonRewardData reward in thisStageChestInfo.RewardList)
			{
				// Each reward is granted with a normal-stage source before the claim is recorded.
				RewardHelper.GetReward(reward , RewardSourceType.NormalStage);
			}

			// The id is added only once, and the save runs only when the id was new; the rewards
			// above are granted either way.
			if(!User.Me.CurHero.StageChestGetList.Contains(thisStageChestInfo.Id))
			{
				User.Me.CurHero.StageChestGetList.Add(thisStageChestInfo.Id);

				User.Me.CurHero.SaveCommonData();
			}

			RewardHelper.ShowCommonRewardPopup(thisStageChestInfo.RewardList, 0f, 0f);

			//更新数据
			if(User.Me.CurHero.StageChestGetList.Count >= Singleton<StageManager>.Instance.StageInfoList.Count/10)
			{
				// Reached when the claimed count hits a tenth of the stage count by integer
				// division; for example, 95 stages allow 9 chests. The last chest stays displayed
				// with its button disabled.
				btn_get.GetComponent<UIButton>().isEnabled = false;

				return ;
			}

			// The next chest is the claimed count plus one, so after claiming chest 3 the popup
			// moves to chest 4.
			int stageChestToGet = User.Me.CurHero.StageChestGetList.Count+1;
			
			thisStageChestInfo = Singleton<StageManager>.Instance.StageChestRewardList.Find(delegate(StageChestInfo scInfo) {
				return (scInfo.Id == stageChestToGet);
			});

			// SetDetail sets the new chest's button from the stage test. The Data event that
			// follows is only broadcast on this path, not after the final claim.
			SetDetail(thisStageChestInfo);

			Singleton<MessageManager>.Instance.CastEvent( "Data" , "GetChestReward");
		}
	}
}
