using System;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using XLua;

namespace IxdeZo.Data
{
    /// <summary>
    /// Keeps the current hero's combat power by source. A "TotalPower" event names the source
    /// that changed (Attri, Skill, Genius, Pet, Jewel); that part is taken again and the hero's
    /// power refreshed.
    /// </summary>
    [LuaCallCSharp]
    public class FightPowerAccountManager : Singleton<FightPowerAccountManager>
    {
        public ObscuredInt PowerFromAttri;
        public ObscuredInt PowerFromSkill;
        public ObscuredInt PowerFromGenius;
        public ObscuredInt PowerFromPet;
        public ObscuredInt PowerFromJewel;

        [SingletonData("InitEventListener", new string[] { })]
        public override void InitEventListener()
        {
            this.Register("TotalPower");
        }

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "TotalPower");
        }

        public void EventHandler(string key, Hashtable hash)
        {
            PowerChangeTriggerEnum trigger;
            if (Enum.TryParse(key, out trigger))
            {
                this.TriggerRefreshPower(trigger);
            }
        }

        /// <summary>
        /// Refreshes the hero's power and books what changed against the source that caused it.
        /// </summary>
        public void TriggerRefreshPower(PowerChangeTriggerEnum eTriggerType)
        {
            HeroInfo hero = User.Me.CurHero;
            if (hero == null)
            {
                return;
            }
            int before = hero.TotalPower;
            hero.RefreshPower();
            int change = hero.TotalPower - before;
            switch (eTriggerType)
            {
                case PowerChangeTriggerEnum.Attri:
                    this.PowerFromAttri = hero.TotalPower - this.PowerFromSkill - this.PowerFromGenius - this.PowerFromPet - this.PowerFromJewel;
                    break;
                case PowerChangeTriggerEnum.Skill:
                    this.PowerFromSkill += change;
                    break;
                case PowerChangeTriggerEnum.Genius:
                    this.PowerFromGenius += change;
                    break;
                case PowerChangeTriggerEnum.Pet:
                    this.PowerFromPet += change;
                    break;
                case PowerChangeTriggerEnum.Jewel:
                    this.PowerFromJewel += change;
                    break;
            }
        }
    }
}
