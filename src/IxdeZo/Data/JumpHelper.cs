/*
 * Turns a jump key into navigation. Known keys open their window, or enter PVP, only once the
 * matching module is unlocked, and show a short not-yet-open message otherwise. Any other key
 * opens the window of that name. The PVP, dungeon and team jumps also require StageShell to report
 * that a challenge is available.
 */
using IxdeZo.Network;
using UnityEngine;
using IxdeZo.Stage;
using IxdeZo.UI;
using JsonFx.Json;
using FensaVel;
using FensaVel.Guider;
using FensaVel.UI;

namespace IxdeZo.Data
{
    public static class JumpHelper
    {
        /// <summary>
        /// Null or empty keys do nothing. Keys are compared exactly, with case.
        /// </summary>
        public static void JumpTo(string key)
        {
            if (string.IsNullOrEmpty(key))
                return;

            if (key == "PvpWindow")
            {
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.PVP))
                {
                    // When no challenge is available, PVP shows no message and does nothing.
                    if (IxdeZo.Utils.Singleton<StageShell>.Instance.GetChallengeAvailable())
                    {
                        Singleton<PvpManager>.Instance.EnterPvp();
                    }
                }
                else
                {
                    MessageHelper.ShowShortMessage("竞技场尚未开启！");
                }
            }
            else if (key == "BuildWindow")
            {
                // BuildWindow and MakeWindow both open MeltWindow on its Make page, with no unlock
                // check.
                MMUIManager.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash("SelectPage", "Make"));
            }
            else if (key == "FastFightPopup")
            {
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.FastFight))
                {
                    MMUIManager.Instance.OpenWindow(key);
                }
                else
                {
                    MessageHelper.ShowShortMessage("快速战斗尚未开启！");
                }
            }
            else if (key == "HeroDetailWindow")
            {
                // HeroDetailWindow is gated by the Refine module.
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Refine))
                {
                    MMUIManager.Instance.OpenWindow(key);
                }
                else
                {
                    MessageHelper.ShowShortMessage("精炼尚未开启！");
                }
            }
            else if (key == "SkillWindow")
            {
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Skill))
                {
                    MMUIManager.Instance.OpenWindow(key);
                }
                else
                {
                    MessageHelper.ShowShortMessage("技能尚未开启！");
                }
            }
            else if (key == "GeniusWindow")
            {
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Genius))
                {
                    MMUIManager.Instance.OpenWindow(key);
                }
                else
                {
                    MessageHelper.ShowShortMessage("天赋尚未开启！");
                }
            }
            else if (key == "DungeonWindow")
            {
                // DungeonWindow is gated by the Artifact module and adds two checks, each with its
                // own message: a challenge must be available, and the hero must not be fighting
                // the dungeon boss.
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Artifact))
                {
                    if (IxdeZo.Utils.Singleton<StageShell>.Instance.GetChallengeAvailable())
                    {
                        if (IxdeZo.Utils.Singleton<StageShell>.Instance.m_FightingDungeonBoss)
                        {
                            MessageHelper.ShowShortMessage("您正在挑战地牢首领！");
                        }
                        else
                        {
                            MMUIManager.Instance.OpenWindow(key);
                        }
                    }
                    else
                    {
                        MessageHelper.ShowShortMessage("请先退出当前挑战！");
                    }
                }
                else
                {
                    MessageHelper.ShowShortMessage("地牢尚未开启！");
                }
            }
            else if (key == "TeamWindow")
            {
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Team))
                {
                    // As with PVP, an unavailable challenge blocks the team window without a
                    // message.
                    if (IxdeZo.Utils.Singleton<StageShell>.Instance.GetChallengeAvailable())
                    {
                        MMUIManager.Instance.OpenWindow("TeamWindow");
                    }
                }
                else
                {
                    MessageHelper.ShowShortMessage("组队尚未开启！");
                }
            }
            else if (key == "PetCultivateWindow")
            {
                // The pet window is gated by the PetCommon module.
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))
                {
                    MMUIManager.Instance.OpenWindow("PetCultivateWindow");
                }
                else
                {
                    MessageHelper.ShowShortMessage("宠物尚未开启！");
                }
            }
            else if (key == "MakeWindow")
            {
                MMUIManager.Instance.OpenWindow("MeltWindow", MMUIHelper.Hash("SelectPage", "Make"));
            }
            else if (key == "AdventureWindow")
            {
                // The adventure window is gated by its own module.
                if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Adventure))
                {
                    MMUIManager.Instance.OpenWindow("AdventureWindow");
                }
                else
                {
                    MessageHelper.ShowShortMessage("冒险尚未开启！");
                }
            }
            else
            {
                // Fallback: any other key is taken as a window name and opened without an unlock
                // check.
                MMUIManager.Instance.OpenWindow(key);
            }
        }
    }
}
