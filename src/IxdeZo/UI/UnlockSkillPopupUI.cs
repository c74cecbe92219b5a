/*
 * Runs a popup that lists the current hero's skills not yet owned, in a looping scroll view.
 * RefreshUnlockedSkills filters the hero type's skill list with ContainsSkill, sorts the result
 * with SkillUnlockComparer, and wraps each skill in UnlockSkillData, marking the final one with
 * IsLast. It then hands the list to the scroll view, which calls OnInitSkillData to fill each
 * UnlockSkillItemUI row. The list is rebuilt on open and on each "GainSkill" message while the
 * popup is active, so a newly gained skill drops out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{ 
	
	public class UnlockSkillPopupUI : MMUIBaseWindow {
		UILabel label_title;
		GameObject btn_close;
		LoopScrollView unlockSkillLoopSrollView;
        GameObject btn_getHonour;

		
		public UnlockSkillPopupUI()
		{
			
		}

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.CloseWindow("UnlockSkillPopup");
            };
            UIEventListener.Get(btn_getHonour).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.OpenWindow("HonourTipsPopup");
            };
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            MessageManager.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void LoadContent()
        {
            base.LoadContent();
            label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            // The scroll view sits on the child named "contentPanel".
            unlockSkillLoopSrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");
            btn_getHonour = MMUIHelper.FindDeepChild(gameObject, "btn_getHonour").gameObject;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUnlockedSkills();
        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (key == "GainSkill")
            {
                if (gameObject.activeSelf)
                {
                    RefreshUnlockedSkills();
                }
            }
        }

        public void RefreshUnlockedSkills()
        {
            List<LoopItemData> loopList = new List<LoopItemData>();
            List<SkillInfo> allHeroSkillList = SkillManager.Instance.GetHeroAllSkillList(User.Me.CurHero.HeroType);
            List<SkillInfo> lockedSkills = new List<SkillInfo>();
            foreach (SkillInfo skill in allHeroSkillList)
            {
                // Only skills the hero does not already contain are listed.
                if (!User.Me.CurHero.ContainsSkill(skill))
                {
                    lockedSkills.Add(skill);
                }
            }
			// Sorting happens before IsLast is assigned, so the flag marks the last row in display
			// order.
			lockedSkills.Sort(new SkillUnlockComparer());
            for (int i = 0; i < lockedSkills.Count; i++)
            {
                UnlockSkillItemUI.UnlockSkillData skillData = new UnlockSkillItemUI.UnlockSkillData(lockedSkills[i]);
                // For example, three locked skills get IsLast false, false, true; an empty list
                // adds no rows.
                skillData.IsLast = i == lockedSkills.Count-1;
                loopList.Add(skillData);
            }

            // OnInitSkillData is the callback the scroll view uses to fill a row object from its
            // item data.
            unlockSkillLoopSrollView.CommonInitOrReset(loopList, this.OnInitSkillData);
        }

        private void OnInitSkillData(LoopItemObject skillObj, LoopItemData itemData)
        {
            // Every item was built by RefreshUnlockedSkills as UnlockSkillData, so the cast
            // matches.
            UnlockSkillItemUI.UnlockSkillData sData = itemData as UnlockSkillItemUI.UnlockSkillData;
            UnlockSkillItemUI skillUI = skillObj.widget.GetComponent<UnlockSkillItemUI>();
            skillUI.SetSkillInfo(sData.SkillData, sData.IsLast);
        }
	}
}
