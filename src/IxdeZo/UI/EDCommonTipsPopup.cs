/*
 * Shows a detail popup for one reward: its name, an amount line and a description in the popup's
 * labels, plus a single icon built from one of seven prefabs under rewarditem. OnWindowOpen takes
 * the reward from the hash key "ThisReward", and SetThisCommonReawrd stores it and redraws, so it
 * can also be called directly to switch the shown reward. RefreshUI picks the text sources and the
 * prefab by RewardType. The amount line usually reads what the player currently holds, either from
 * the hero data or from the manager that owns that currency or item.
 */
using System.Collections;
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using InControl;

namespace IxdeZo.UI
{
    public class EDCommonTipsPopup : MMUIBaseWindow
    {
        /// <summary>
        /// Parent for the single reward icon. RefreshUI empties it before each redraw.
        /// </summary>
        Transform rewarditem;
        UILabel label_name, label_ownNum, label_describe;
        /// <summary>
        /// The reward currently shown, and the only data RefreshUI reads to pick texts and prefab.
        /// </summary>
        private CommonRewardData thisCommonReward;
        [SerializeField]
        GameObject common, item, equip, fashion, genius, pet,jewel;
        #region 系统函数
        /// <summary>
        /// Finds the three labels and the icon parent that every RefreshUI branch writes to.
        /// </summary>
        public override void LoadContent()
        {
            rewarditem = MMUIHelper.FindDeepChild(gameObject, "rewarditem");
            label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
            label_ownNum = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_ownNum");
            label_describe = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_describe");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // A value of another type under ThisReward makes this cast throw.
            thisCommonReward = (CommonRewardData)hash["ThisReward"];
            SetThisCommonReawrd(thisCommonReward);
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
        }
        #endregion
        
        /// <summary>
        /// Public entry that stores the reward and redraws at once. OnWindowOpen goes through it as
        /// well.
        /// </summary>
        public void SetThisCommonReawrd(CommonRewardData reward)
        {
            thisCommonReward = reward;
            RefreshUI();
        }

        public void RefreshUI()
        {
            // Clearing first keeps exactly one icon under rewarditem. For a type that no case
            // handles, the labels keep their old text and no icon is shown.
            MMUIHelper.DestroyAllChildren(rewarditem);
            switch(thisCommonReward.RewardType)
            {
                case CommonRewardType.Equip:
                    label_name.text = thisCommonReward.Equip.Name;
                    // Equipment shows no count: BuildString receives a single space, which blanks
                    // the line.
                    label_ownNum.text = MMUIHelper.BuildString(" ");
                    label_describe.text = thisCommonReward.Equip.Description;

                    // Each case follows the same steps: instantiate the prefab, pass it the
                    // reward, and hide the icon's own name label because label_name already shows
                    // the name. Then it parents the icon and resets its scale and position.
                    GameObject equ = GameObject.Instantiate(equip) as GameObject;
                    equ.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(equ, "label_name").gameObject.SetActive(false);
                    // Scale and position are reset after parenting, because assigning parent keeps
                    // the world transform, which would leave the icon offset or scaled under
                    // rewarditem.
                    equ.transform.parent = rewarditem;
                    equ.transform.localScale = Vector3.one;
                    equ.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Diamond:
                    label_name.text = "钻石";
                    // Diamonds are read straight from the current hero and shown as stored.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", User.Me.CurHero.Diamond);
                    label_describe.text = "非常珍贵的通用货币";
                    GameObject dia = GameObject.Instantiate(common) as GameObject;
                    dia.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(dia, "label_name").gameObject.SetActive(false);
                    dia.transform.parent = rewarditem;
                    dia.transform.localScale = Vector3.one;
                    dia.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Gold:
                    label_name.text = "金币";
                    // Gold is the only amount passed through GetSNDisplay before display. The
                    // other currencies are shown as stored.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", MMUIHelper.GetSNDisplay(User.Me.CurHero.Gold));
                    label_describe.text = "地下城世界的通用货币";
                    GameObject gold = GameObject.Instantiate(common) as GameObject;
                    gold.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(gold, "label_name").gameObject.SetActive(false);
                    gold.transform.parent = rewarditem;
                    gold.transform.localScale = Vector3.one;
                    gold.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.CourageEssence:
                    label_name.text = "勇气勋章";

                    // Courage medal and guild coin amounts come from their own managers rather
                    // than from the hero.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", WorldBossManager.Instance.MyCourageEssenceNumber.ToString());
                    label_describe.text = "挑战世界的勇气，静茹给的";
                    GameObject bossMoney = GameObject.Instantiate(common) as GameObject;
                    bossMoney.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(bossMoney, "label_name").gameObject.SetActive(false);
                    bossMoney.transform.parent = rewarditem;
                    bossMoney.transform.localScale = Vector3.one;
                    bossMoney.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.GuildGold:
                    label_name.text = "公会币";
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", GuildDataManager.Instance.MyGuildGoldNumber.ToString());
                    label_describe.text = "可以在公会商店中购买物品";
                    GameObject guildMoney = GameObject.Instantiate(common) as GameObject;
                    guildMoney.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(guildMoney, "label_name").gameObject.SetActive(false);
                    guildMoney.transform.parent = rewarditem;
                    guildMoney.transform.localScale = Vector3.one;
                    guildMoney.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Honour:
                    label_name.text = "荣誉";
                    // Honour and melt value come from the current hero, like diamonds.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", User.Me.CurHero.CurrentHonour);
                    label_describe.text = "只有真正的勇者才能拥有";
                    GameObject honor = GameObject.Instantiate(common) as GameObject;
                    honor.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(honor, "label_name").gameObject.SetActive(false);
                    honor.transform.parent = rewarditem;
                    honor.transform.localScale = Vector3.one;
                    honor.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Melten:
                    label_name.text = "熔炼值";
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", User.Me.CurHero.MeltValue);
                    label_describe.text = "用来打造装备的能量";
                    GameObject melt = GameObject.Instantiate(common) as GameObject;
                    melt.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(melt, "label_name").gameObject.SetActive(false);
                    melt.transform.parent = rewarditem;
                    melt.transform.localScale = Vector3.one;
                    melt.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Genius:
                    label_name.text = thisCommonReward.Genius.Name;
                    // Talents always show a holding of 1, not a looked-up amount.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", 1);
                    // AddCurrentLevelForShow runs before GeniusDisplayDes is read on the next
                    // line, so any change it makes appears in the text. It runs again on every
                    // refresh of a talent reward.
                    thisCommonReward.Genius.AddCurrentLevelForShow();
                    label_describe.text = thisCommonReward.Genius.GeniusDisplayDes;

                    GameObject gen = GameObject.Instantiate(genius) as GameObject;
                    gen.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(gen, "label_name").gameObject.SetActive(false);
                    gen.transform.parent = rewarditem;
                    gen.transform.localScale = Vector3.one;
                    gen.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.GeniusFrag:
                    label_name.text = thisCommonReward.Genius.Name;
                    // The fragment count is looked up by the talent's Id in the hero's
                    // GeniusFragList. The talent prefab is reused for fragments.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", User.Me.CurHero.GeniusFragList[thisCommonReward.Genius.Id]);
                    label_describe.text = thisCommonReward.Genius.CommonDescribe;
                    GameObject genFrag = GameObject.Instantiate(genius) as GameObject;
                    genFrag.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(genFrag, "label_name").gameObject.SetActive(false);
                    genFrag.transform.parent = rewarditem;
                    genFrag.transform.localScale = Vector3.one;
                    genFrag.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Item:
                    label_name.text = thisCommonReward.Item.Name;
                    // The item object itself, not an id, is the key into ItemInfoList.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", User.Me.CurHero.ItemInfoList[thisCommonReward.Item]);
                    label_describe.text = thisCommonReward.Item.Description;
                    GameObject it = GameObject.Instantiate(item) as GameObject;
                    it.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(it, "label_name").gameObject.SetActive(false);
                    it.transform.parent = rewarditem;
                    it.transform.localScale = Vector3.one;
                    it.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Fashion:
                    label_name.text = thisCommonReward.fashion.FaName;
                    string str = string.Empty;
                    // Each bonus is appended as attribute name, "+" and a whole-number percent,
                    // with no separator. {0:0%} multiplies by 100 and rounds, so 0.15 becomes 15%,
                    // and two bonuses produce two such runs back to back.
                    foreach(var v in thisCommonReward.fashion.BonusDic)
                    {
                        str += MMUIHelper.BuildString(AttributeUIUtil.GetSLAttriString(v.Key), "+", string.Format("{0:0%}",v.Value));
                    }
                    label_ownNum.text = str;
                    label_describe.text = thisCommonReward.fashion.Des;
                    GameObject fas = GameObject.Instantiate(fashion) as GameObject;
                    fas.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(fas, "label_name").gameObject.SetActive(false);
                    fas.transform.parent = rewarditem;
                    fas.transform.localScale = Vector3.one;
                    fas.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.FashionReward:
                    // FashionReward carries only a reward id. The fashion is looked up by that id
                    // and then rendered the same way as the Fashion case.
                    FashionInfo info = FashionManager.Instance.GetFashionByRewardId(thisCommonReward.FashionReward.RewardId);
                    label_name.text = info.FaName;
                    string str1 = string.Empty;
                    foreach (var v in info.BonusDic)
                    {
                        str1 += MMUIHelper.BuildString(AttributeUIUtil.GetSLAttriString(v.Key), "+", string.Format("{0:0%}", v.Value));
                    }
                    label_ownNum.text = str1;
                    label_describe.text = info.Des;
                    GameObject fa = GameObject.Instantiate(fashion) as GameObject;
                    fa.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(fa, "label_name").gameObject.SetActive(false);
                    fa.transform.parent = rewarditem;
                    fa.transform.localScale = Vector3.one;
                    fa.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.PetFrag:
                // Pet and PetFrag share this branch, so both show the fragment count for the pet's
                // PetID and use the pet prefab.
                case CommonRewardType.Pet:
                    label_name.text = thisCommonReward.pet.PetName;
                    label_ownNum.text= MMUIHelper.BuildString("碎片数量:  ", PetManager.Instance.GetPetFragNum(thisCommonReward.pet.PetID));
                    label_describe.text = thisCommonReward.pet.PetDescribe;
                    GameObject petF = GameObject.Instantiate(pet) as GameObject;
                    petF.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(petF, "label_name").gameObject.SetActive(false);
                    petF.transform.parent = rewarditem;
                    petF.transform.localScale = Vector3.one;
                    petF.transform.localPosition = Vector3.zero;
                    break;
                case CommonRewardType.Jewel:
                    label_name.text = thisCommonReward.jewel.Name;
                    // The jewel count comes from JewelsBag, indexed by the jewel's Id.
                    label_ownNum.text = MMUIHelper.BuildString("持有数量:  ", JewelManager.Instance.JewelsBag[thisCommonReward.jewel.Id]);
                    label_describe.text = thisCommonReward.jewel.ShowDescribe;
                    GameObject jew = GameObject.Instantiate(jewel) as GameObject;
                    jew.GetComponent<ActivityRewardItemUI>().SetReward(thisCommonReward);
                    MMUIHelper.FindDeepChild(jew, "label_name").gameObject.SetActive(false);
                    jew.transform.parent = rewarditem;
                    jew.transform.localScale = Vector3.one;
                    jew.transform.localPosition = Vector3.zero;
                    break;
            }
        }
    }
}
