/*
 * Draws one page of the big map, made of seven stage child objects. Awake collects the children
 * named stage1 to stage7 in that order. SetMapItemInfo then fills as many as there are stages and
 * hides the rest. MapItemData is the loop-view item that carries each page's stage list.
 */
namespace IxdeZo.UI
{
    using System.Collections.Generic;
    using FensaVel.UI;
    using UnityEngine;

    public class MapItemUI : MonoBehaviour
    {
        public class MapItemData : LoopItemData
        {
            public List<Data.StageInfo> StageList;

            public MapItemData(List<Data.StageInfo> sList)
            {
                this.StageList = sList;
            }
        }

        private List<GameObject> stageList = new List<GameObject>();

        private void Awake()
        {
            this.LoadContent();
        }

        private void LoadContent()
        {
            for (var i = 1; i <= 7; i++)
            {
                GameObject tempStageItem = MMUIHelper.FindDeepChild(this.gameObject, "stage" + i).gameObject;
                this.stageList.Add(tempStageItem);
            }
        }

        public void SetMapItemInfo(List<Data.StageInfo> stageDataList)
        {
            // Stage i goes to child stage(i+1). If fewer than seven stages are given, the extra
            // children are hidden; stages beyond seven are ignored.
            for (var i = 0; i < this.stageList.Count; i++)
            {
                if (i < stageDataList.Count)
                {
                    this.stageList[i].SetActive(true);
                    this.stageList[i].GetComponent<StageItemUI>().SetStageInfo(stageDataList[i]);
                }
                else
                {
                    this.stageList[i].SetActive(false);
                }
            }
        }
    }
}
