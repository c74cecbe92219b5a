/*
 * Draws one pet assist-attribute slot for the wash or refine page. When no attribute info is
 * given, the slot shows as locked; otherwise it shows a selection toggle, a refine progress bar,
 * and the attribute's text and color. SetAttri stores the info and page, then reads whether
 * AttriSlotId is already in that page's static TempAssistAttri list. ChooseBtn adds or removes the
 * slot id in that list and casts the "SelectAttri" event on "Data" so other listeners can react.
 * ShowEffect and ShowWashEffect give feedback after an operation: a fading "+N" refine label, or a
 * spawned WashEffect prefab.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;


namespace IxdeZo.UI
{
	public class PetAttriItemUI : MonoBehaviour
	{
		private GameObject ActiveAttri;

		private UILabel label_lock;
		private UISprite fullFill;
		private UILabel label_fill;
		private GameObject btn_choose;
		private GameObject outer;

		private bool isChosen = false;
		private bool isUnlock = false;

		/// <summary>
		/// Set from outside and matched by value in the page lists, so two slots sharing an id
		/// would both read as chosen from one entry.
		/// </summary>
		public int AttriSlotId;

		private PetAssistAttriInfo thisPetAttriInfo;

		private PetInfo AttriParent;

		private PageType CurrentPage;

        private GameObject label_up;
        public GameObject WashEffect;
        void Awake()
		{
			LoadContent();
			UIEventListener.Get(btn_choose).onClick = ChooseBtn;
		}

		private void LoadContent()
		{
			ActiveAttri = MMUIHelper.FindDeepChild(gameObject, "ActiveAttri").gameObject;
			label_lock = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_lock");
			fullFill = MMUIHelper.FindDeepChild<UISprite>(gameObject, "fullFill");
			label_fill = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_fill");
			btn_choose = MMUIHelper.FindDeepChild(gameObject, "btn_choose").gameObject;
			outer = MMUIHelper.FindDeepChild(gameObject, "outer").gameObject;
            label_up = MMUIHelper.FindDeepChild(gameObject, "label_up").gameObject;

		}

		public void SetAttri(PetAssistAttriInfo pet, PageType page)
		{
			thisPetAttriInfo = pet;
			CurrentPage = page;
			// On any page other than Wash or Refine the slot never starts chosen, and ChooseBtn
			// there flips only the local flag.
			if (page == PageType.Wash)
			{
				isChosen = DetailPetWashPage.TempAssistAttri.Contains(AttriSlotId) ? true : false;
			}
			else if (page == PageType.Refine)
			{
				isChosen = DetailPetRefinePage.TempAssistAttri.Contains(AttriSlotId) ? true : false;
			}
			else
			{
				isChosen = false;
			}

			if (pet != null)
			{
				isUnlock = true;
			}
			else
			{
				isUnlock = false;
			}
			RefreshUI();
		}

		public void RefreshUI()
		{
			// A locked slot shows only the lock label and returns early, so thisPetAttriInfo is
			// never read when it is null.
			label_lock.gameObject.SetActive(!isUnlock);
			ActiveAttri.SetActive(isUnlock);
			if (!isUnlock)
				return;

			// Setting normalSprite as well keeps UIButton from restoring the old sprite when it
			// returns to its normal state.
			btn_choose.GetComponent<UISprite>().spriteName = isChosen ? "5.7_5_2" : "5.7_5_1";
			btn_choose.GetComponent<UIButton>().normalSprite = isChosen ? "5.7_5_2" : "5.7_5_1";

			// A NextAttriRefineNum of -1 draws a full bar with a fixed label and sprite instead of
			// the numeric progress.
			if ((int)thisPetAttriInfo.NextAttriRefineNum == -1)
			{
				fullFill.fillAmount = 1;
				label_fill.text = "满";
				fullFill.spriteName = "5.7_tiao_2_4";
			}
			else
			{
				fullFill.spriteName = "5.7_tiao_2_2";

				//当前的
				int RealSecAdd = Singleton<PetManager>.Instance.GetRefineNum((int)thisPetAttriInfo.Level, thisPetAttriInfo.thisParent)<=0?0:Singleton<PetManager>.Instance.GetRefineNum((int)thisPetAttriInfo.Level, thisPetAttriInfo.thisParent);
				
				// The fill shows progress within the current level. The level's refine base,
				// floored at 0, is subtracted from the total and divided by NextLevelNum. For
				// example, total 150, base 100 and NextLevelNum 200 give 50/200 = 0.25. The label
				// still shows the raw totals.
				int num = (int)thisPetAttriInfo.CurrentRefineValue - RealSecAdd;
				fullFill.fillAmount = num * 1.0f / (int)thisPetAttriInfo.NextLevelNum;
				label_fill.text = string.Format("{0}/{1}", thisPetAttriInfo.CurrentRefineValue.ToString(), thisPetAttriInfo.NextAttriRefineNum.ToString());
			}
			ActiveAttri.GetComponent<UILabel>().text = thisPetAttriInfo.ShowDescribe;
			ActiveAttri.GetComponent<UILabel>().color = PetUIUtil.GetPetAttriColor(thisPetAttriInfo);

		}

		public void ChooseBtn(GameObject btn)
		{
			// Removal is guarded by Contains and adding is not, so isChosen must match the list to
			// keep ids from being added twice.
			if (isChosen)
			{
				isChosen = false;
				if (CurrentPage == PageType.Wash)
				{
					if (DetailPetWashPage.TempAssistAttri.Contains(AttriSlotId))
					{
						DetailPetWashPage.TempAssistAttri.Remove(AttriSlotId);
					}
				}
				else if (CurrentPage == PageType.Refine)
				{
					if (DetailPetRefinePage.TempAssistAttri.Contains(AttriSlotId))
					{
						DetailPetRefinePage.TempAssistAttri.Remove(AttriSlotId);
					}
				}
			}
			else
			{
				if (CurrentPage == PageType.Wash)
				{
					DetailPetWashPage.TempAssistAttri.Add(AttriSlotId);
				}
				else if (CurrentPage == PageType.Refine)
				{
					DetailPetRefinePage.TempAssistAttri.Add(AttriSlotId);
				}
				isChosen = true;
			}
			// The event goes out after the list changes, so listeners see the updated selection;
			// RefreshUI then redraws the toggle sprite.
			Singleton<MessageManager>.Instance.CastEvent("Data", "SelectAttri");
			RefreshUI();
		}

		public void ShowEffect(PetAttributeResult result)
		{
            // The outer glow fades only on a level-up, while the "+RefineNum" label fades in on
            // every call.
            if (result.IsLevelUp)
            {
                TweenAlpha tween = outer.GetComponent<TweenAlpha>();
                tween.ResetToBeginning();
                tween.PlayForward();
            }
			label_up.GetComponent<UILabel>().text = "+" + result.RefineNum.ToString();
			label_up.GetComponent<TweenAlpha>().ResetToBeginning();
			label_up.GetComponent<TweenAlpha>().PlayForward();
		}

        public void ShowWashEffect()
        {
            // Each call adds a new instance under this slot at a fixed local offset; nothing here
            // removes it.
            GameObject go = Instantiate(WashEffect);
            go.transform.parent = transform;
            go.transform.localPosition = new Vector3(160, -119, 0);
            go.transform.localScale = Vector3.one;
        }
	}
}
