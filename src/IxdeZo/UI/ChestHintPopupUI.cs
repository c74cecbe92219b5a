/*
 * Shows a popup with up to three reward icons. OnWindowOpen takes the list from the "RewardList"
 * hash key, and Init clears bg and lays out one, two or three rewards on it. GenerateReward picks
 * one of four inspector prefabs by reward type and fills it through ActivityRewardItemUI. The
 * window also subscribes to the "Data" message channel in OnInitialize and unsubscribes in
 * OnDestroy.
 */
namespace IxdeZo.UI
{
    using System.Collections.Generic;
    using System.Collections;
    using IxdeZo.Data;
    using FensaVel.UI;

    using UnityEngine;


    public class ChestHintPopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// Prefabs set in the inspector, one per reward family; each must carry an
        /// ActivityRewardItemUI component.
        /// </summary>
        [SerializeField]GameObject common;
        [SerializeField]GameObject item;
        [SerializeField]GameObject genius;
        [SerializeField]GameObject pet;
        /// <summary>
        /// The background sprite: Init uses it as the parent for reward objects and also sets its
        /// width.
        /// </summary>
        GameObject bg;

         public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler,type);
        }
        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {


        }

        public override void OnInitialize()
        {

            base.OnInitialize();
            
            Register("Data");
        }

        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            List<CommonRewardData> rewardlist = hash["RewardList"] as List<CommonRewardData>;
            Init(rewardlist);
        }

        public override void LoadContent()
        {
            bg = MMUIHelper.FindDeepChild(this.gameObject,"bg").gameObject;
        }


        public void Init(List<CommonRewardData> RewardDataList)
        {
            // Existing rewards are cleared before layout so that reopening does not stack icons;
            // this happens even when the count turns out to be unsupported.
            MMUIHelper.DestroyAllChildren(bg.transform);
            // Any count other than 1 to 3, including an empty list, only logs a message and leaves
            // bg empty. The width is 400 in every case; x offsets are 0 for one reward, -70 and 70
            // for two, and -120, 0 and 120 for three.
            switch (RewardDataList.Count)
            {
                default:
                    Debug.Log("超出能支持的奖励数目限制");
                    break;
                case 1:
                    bg.GetComponent<UISprite>().width = 400;
                    GameObject a1=GenerateReward(RewardDataList[0]);
                    // Setting transform.parent keeps the world transform, so scale and position
                    // are reset afterwards to make them local to bg.
                    a1.transform.parent = bg.transform;
                    a1.transform.localScale = Vector3.one;
                    a1.transform.localPosition = new Vector3(0,0,0);
                    break;
                case 2:
                    bg.GetComponent<UISprite>().width = 400;
                    GameObject a2 = GenerateReward(RewardDataList[0]);
                    a2.transform.parent = bg.transform;
                    a2.transform.localScale = Vector3.one;
                    a2.transform.localPosition = new Vector3(-70, 0, 0);
                    GameObject b2 = GenerateReward(RewardDataList[1]);
                    b2.transform.parent = bg.transform;
                    b2.transform.localScale = Vector3.one;
                    b2.transform.localPosition = new Vector3(70, 0, 0);
                    break;
                case 3:
                    bg.GetComponent<UISprite>().width = 400;
                    GameObject a3 = GenerateReward(RewardDataList[0]);
                    a3.transform.parent = bg.transform;
                    a3.transform.localScale = Vector3.one;
                    a3.transform.localPosition = new Vector3(-120, 0, 0);
                    GameObject b3 = GenerateReward(RewardDataList[1]);
                    b3.transform.parent = bg.transform;
                    b3.transform.localScale = Vector3.one;
                    b3.transform.localPosition = new Vector3(0, 0, 0);
                    GameObject c3 = GenerateReward(RewardDataList[2]);
                    c3.transform.parent = bg.transform;
                    c3.transform.localScale = Vector3.one;
                    c3.transform.localPosition = new Vector3(120, 0, 0);
                    break;
            }
        }

        public GameObject GenerateReward(CommonRewardData reward)
        {
            // Currency-like types share the common prefab, and each fragment type shares the
            // prefab of its full reward. Any other type returns null, and Init uses the result
            // without a check, so callers must pass only the listed types.
            switch (reward.RewardType)
            {
                case CommonRewardType.Gold:
                case CommonRewardType.Diamond:
                case CommonRewardType.Honour:
                case CommonRewardType.VipValue:
                    GameObject temp = Object.Instantiate<GameObject>(common);
                    temp.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                    return temp;

                case CommonRewardType.Item:
                    GameObject temp1 = Object.Instantiate<GameObject>(item);
                    temp1.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                    return temp1;


                case CommonRewardType.GeniusFrag:
                case CommonRewardType.Genius:
                    GameObject temp2 = Object.Instantiate<GameObject>(genius);
                    temp2.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                    return temp2;

                case CommonRewardType.PetFrag:
                case CommonRewardType.Pet:
                    GameObject temp3 = Object.Instantiate<GameObject>(pet);
                    temp3.GetComponent<ActivityRewardItemUI>().SetReward(reward);
                    return temp3;

            }
            return null;
        }

    }

}
