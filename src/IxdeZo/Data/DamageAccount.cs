/*
 * Listens on the "Stage" channel for "NewCombatLog" events and routes the main hero's damage to
 * the fight mode in progress. PvP damage is rebroadcast as a "PvpDamageAccount" event on the
 * "Data" channel, while guild boss and world boss damage is added to running totals on their
 * managers. The mode flags are checked in order, so the first true one wins. Damage from other
 * heroes, or outside these modes, is dropped.
 */
using System;
using System.Collections;
using IxdeZo.Role;
using IxdeZo.Stage;
using IxdeZo.Utils;
using FensaVel.UI;
using XLua;

namespace IxdeZo.Data
{
	[LuaCallCSharp]
	[Hotfix(HotfixFlag.Stateless)]
	public class DamageAccount : Singleton<DamageAccount>
	{
		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "NewCombatLog")
			{
				this.DealDamage(hash["newValue"]);
			}
		}

		[SingletonData("InitEventListener", new string[]
		{
		})]
		public override void InitEventListener()
		{
			// Nothing is counted until this registration has run.
			Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(this.EventHandler), "Stage");
		}

		public void DealDamage(object value)
		{
			// Expects the event value to be a CombatLog whose source role is a Hero.
			CombatLog combatLog = value as CombatLog;
			Hero hero = combatLog.SourceRole as Hero;
			if (hero.IsMainHero && global::IxdeZo.Utils.Singleton<StageShell>.Instance.m_FightingPVPEnemey)
			{
				Singleton<MessageManager>.Instance.CastEvent("Data", "PvpDamageAccount", MMUIHelper.Hash(new object[]
				{
					"newValue",
					combatLog.DamageValue
				}));
			}
			else if (hero.IsMainHero && global::IxdeZo.Utils.Singleton<StageShell>.Instance.m_FightingGuildBoss)
			{
				// Damage is accumulated, so the total holds the sum of every main hero hit in the
				// current fight.
				Singleton<GuildDataManager>.Instance.FightDamageCount += (int)combatLog.DamageValue;
			}
			else if (hero.IsMainHero && global::IxdeZo.Utils.Singleton<StageShell>.Instance.m_FightingWorldBoss)
			{
				Singleton<WorldBossManager>.Instance.LastFightDamageCount += (int)combatLog.DamageValue;
			}
		}
	}
}
