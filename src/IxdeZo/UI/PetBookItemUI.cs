/*
 * Draws one entry in a pet collection list. It shows icon, frame and stars, plus a badge when any
 * star, level or skill upgrade is available, then picks one of three layouts by pet state.
 * Unavailable pets show fragment progress from PetFragDic against NextStarUnlockNum; the button
 * summons once enough fragments are held and otherwise opens details. Available pets get a button
 * that calls PetManager.UpPet, and every other state hides the button and shows label_done. SetPet
 * must run before any click, since every handler reads the stored pet.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;


namespace IxdeZo.UI
{
	public class PetBookItemUI : MonoBehaviour
	{
		private UILabel label_gTitle;
		private GameObject btn_detail;
		private UILabel label_detail;
		private UILabel label_power;
		private GameObject exp;
		private UISprite curExp;
		private UILabel label_exp;
		private GameObject petIcon;
		private GameObject haveNew;
		private UISprite genius_background;
		private GameObject label_done;

		private GameObject stars;

		private PetInfo thisPet;

		void Awake()
		{
			LoadContent();
			UIEventListener.Get(gameObject).onClick = ShowPet;
		}

		void LoadContent()
		{
			label_gTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_gTitle");
			btn_detail = MMUIHelper.FindDeepChild(gameObject, "btn_detail").gameObject;
			label_detail = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_detail");
			label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");
			exp = MMUIHelper.FindDeepChild(gameObject, "exp").gameObject;
			// curExp and label_exp are found under exp, and genius_background and stars under
			// petIcon, not under the root.
			curExp = MMUIHelper.FindDeepChild<UISprite>(exp, "curExp");
			label_exp = MMUIHelper.FindDeepChild<UILabel>(exp, "label_exp");
			petIcon = MMUIHelper.FindDeepChild(gameObject, "petIcon").gameObject;
			haveNew = MMUIHelper.FindDeepChild(gameObject, "haveNew").gameObject;
			genius_background = MMUIHelper.FindDeepChild<UISprite>(petIcon, "genius_background");
			label_done = MMUIHelper.FindDeepChild(gameObject, "label_done").gameObject;

			stars = MMUIHelper.FindDeepChild(petIcon, "stars").gameObject;
		}
		public void SetPet(PetInfo pet)
		{
			thisPet = pet;

			RefreshUI();
		}

		public void RefreshUI()
		{
			petIcon.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetIconName(thisPet);
			if (thisPet.IsPetStarAvailable || thisPet.IsPetLevelAvailable || thisPet.IsPetSkillAvailable)
			{
				haveNew.SetActive(true);
			}
			else
			{
				haveNew.SetActive(false);
			}
			genius_background.spriteName = PetUIUtil.GetPetFrameName(thisPet);
			stars.GetComponent<PetStarHelper>().CreateStar((int)thisPet.CurrentStar);
			#region 未召唤
			// btn_detail's handler is reassigned on every refresh, so it follows the pet's current
			// state and fragment count.
			if (thisPet.CurrentPetState == PetState.Unavailable)
			{
				label_gTitle.text = thisPet.PetName;
				exp.SetActive(true);
                // PetFragDic is indexed by the PetInfo object itself, not by an id.
                label_exp.text = string.Format("{0}/{1}", Singleton<PetManager>.Instance.PetFragDic[thisPet].ToString(), thisPet.NextStarUnlockNum.ToString());
				label_power.gameObject.SetActive(false);
				btn_detail.SetActive(true);
				label_done.SetActive(false);
				// For example, 30 fragments against 30 needed fills the bar and switches the
				// button to GeneratePet. With 12 against 30, the fill is 0.4 and the button only
				// opens details.
				if ((int)Singleton<PetManager>.Instance.PetFragDic[thisPet] >= (int)thisPet.NextStarUnlockNum)
				{
					/*
					 * button2 - 召唤
					 */
					curExp.fillAmount = 1;
					label_detail.text = "召唤";
					btn_detail.GetComponent<UISprite>().spriteName = "tianfutujian_button_2";
					btn_detail.GetComponent<UIButton>().normalSprite = "tianfutujian_button_2";
					UIEventListener.Get(btn_detail).onClick = GeneratePet;
				}
				else
				{
					/*
					 * button1 - 查看
					 */
					curExp.fillAmount = ((int)Singleton<PetManager>.Instance.PetFragDic[thisPet]*1.0f) /  (int)thisPet.NextStarUnlockNum;
					label_detail.text = "查看";
					btn_detail.GetComponent<UISprite>().spriteName = "tianfutujian_button_1";
					btn_detail.GetComponent<UIButton>().normalSprite = "tianfutujian_button_1";
					UIEventListener.Get(btn_detail).onClick = ShowPet;
				}
			}
			#endregion
			#region 已召唤
			else
			{
				// The level and fight power appear only once the pet is no longer Unavailable; the
				// fragment bar is hidden then.
				label_gTitle.text = thisPet.PetName + "   Lv." + thisPet.CurrentLevel;
				exp.SetActive(false);
				label_power.gameObject.SetActive(true);
				label_power.text = "战力： " + thisPet.FightPower.ToString();
				// Any state other than Unavailable and Available hides btn_detail, so its last
				// handler stays attached but cannot be clicked.
				if (thisPet.CurrentPetState == PetState.Available)
				{
					btn_detail.SetActive(true);
					label_detail.text = "出阵";
					label_done.SetActive(false);
					btn_detail.GetComponent<UISprite>().spriteName = "5.7_button_3";
					btn_detail.GetComponent<UIButton>().normalSprite = "5.7_button_3";
					UIEventListener.Get(btn_detail).onClick = upPet;
				}
				else
				{
					btn_detail.SetActive(false);
					label_done.SetActive(true);
				}
			}
			#endregion
		}

		public void GeneratePet(GameObject btn)
		{
			Singleton<PetManager>.Instance.GeneratePet(thisPet);
		}

		private void upPet(GameObject btn)
		{
			Singleton<PetManager>.Instance.UpPet(thisPet);
		}
        /// <summary>
        /// This is also the whole entry's click handler: unavailable pets open the detail popup,
        /// and all others open the cultivate window.
        /// </summary>
        private void ShowPet(GameObject btn)
        {
            if (thisPet.CurrentPetState == PetState.Unavailable)
            {
                Singleton<MMUIManager>.Instance.OpenWindow("PetDetailPopup", MMUIHelper.Hash("PetInfo", thisPet));
            }
            else
            {
                Singleton<MMUIManager>.Instance.OpenWindow("PetCultivateWindow", MMUIHelper.Hash("PetInfo", thisPet));
            }
        }
	}
}
