/*
 * Dungeon list screen, rebuilt on every opening. RefreshUI destroys the old rows and creates one
 * row per entry of AllDungeonList, stacked downward. Each row shows the dungeon's name and its
 * unlock stage, with a lock overlay while the dungeon is still locked. Clicking an unlocked row
 * opens DungeonDetailWindow with that dungeon's id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// The dungeon list: one row per dungeon, locked until the hero passes its unlock stage; an
    /// open one leads to its detail.
    /// </summary>
    public class DungeonWindowUI : MMUIBaseWindow
    {
        Transform DungeonItemList;
        GameObject btn_back;

        /// <summary>
        /// Row prefab, assigned in the inspector.
        /// </summary>
        public GameObject dungeonItem;

        public override void LoadContent()
        {
            DungeonItemList = MMUIHelper.FindDeepChild(gameObject, "DungeonItemList");
            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_back).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }

        public void RefreshUI()
        {
            MMUIHelper.DestroyAllChildren(DungeonItemList);

            // Row counter, used only for the vertical position.
            int i = 0;
            foreach (DungeonData data in Singleton<DungeonManager>.Instance.AllDungeonList.Values)
            {
                GameObject item = GameObject.Instantiate(dungeonItem) as GameObject;
                item.name = "DungeonItem";
                item.transform.parent = DungeonItemList;
                item.transform.localScale = Vector3.one;
                // Row i sits at y = -120 * i, so the third row (i = 2) sits at -240. The
                // post-increment advances the counter after the value is used.
                item.transform.localPosition = new Vector3(0f, -120f * i++, 0f);

                bool isLock = !Singleton<DungeonManager>.Instance.IsDungeonUnlocked(data.DungeonId);
                MMUIHelper.FindDeepChild<UILabel>(item, "label_name").text = data.Name;
                GameObject lockItem = MMUIHelper.FindDeepChild(item, "lockItem").gameObject;
                // The unlock text carries the stage number the hero has to pass.
                MMUIHelper.FindDeepChild<UILabel>(lockItem, "label_unlock").text = "通过第" + data.UnlockStageId + "关";
                lockItem.SetActive(isLock);

                // The id is copied to a local, so each row's click handler keeps its own dungeon.
                int dungeonId = data.DungeonId;
                UIEventListener.Get(item).onClick = (go) =>
                {
                    // Unlock is checked again at click time instead of reusing isLock, so a
                    // dungeon unlocked after the list was drawn opens without a redraw.
                    if (!Singleton<DungeonManager>.Instance.IsDungeonUnlocked(dungeonId))
                    {
                        MessageHelper.ShowShortMessage(new string[] { "地牢尚未开放！" });
                        return;
                    }
                    MMUIManager.Instance.OpenWindow("DungeonDetailWindow", MMUIHelper.Hash("DungeonId", dungeonId));
                };
            }
        }

        void ClosePage(GameObject button)
        {
            // Only closes the list; unlike the adventure's back button, it opens no other window.
            MMUIManager.Instance.CloseWindow("DungeonWindow");
        }
    }
}
