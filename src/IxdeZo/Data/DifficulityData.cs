/*
 * Turns serialized stage and chest table rows into runtime objects that spawn monster waves and
 * bosses, roll boss drops and list chest rewards. StageInfo copies each StageData field in its
 * constructor and gathers the five per-color equipment drop values into a dictionary. Its spawn
 * methods look up monster templates in MonsterManager by id, copy them and set every copy to the
 * stage's monster level. StageChestInfo splits a StageChestData reward string into typed
 * CommonRewardData entries, resolving genius and item ids through their managers. The XLua
 * attributes let Lua call and hotfix both runtime classes.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace IxdeZo.Data
{
    [Hotfix]
    [LuaCallCSharp]
    public class StageInfo
    {
        public int ID { get; private set; }
        public string Name { get; private set; }
        public int SceneID { get; private set; }
        public int MinMonNum { get; private set; }
        public int MaxMonNum { get; private set; }
        public int MonId1 { get; private set; }
        public int MonId2 { get; private set; }
        public int BossId { get; private set; }
        public int MonLevel { get; private set; }
        public int EDropLevel { get; private set; }
        public int BossDropMetalNum { get; private set; }
        public int BossDropGeniusId { get; private set; }
        public float BossDropGeniusChance { get; private set; }
        public int ExpPerMin { get; private set; }
        public int GoldPerMin { get; private set; }
        public string BossIconName { get; private set; }
        public float ClearGoldBonus { get; private set; }
        public float ClearExpBonus { get; private set; }
        public int RecomPower { get; private set; }

        /// <summary>
        /// Holds exactly one entry per color (White, Green, Blue, Purple, Gold), filled in the
        /// constructor from the matching DropEquipNum columns.
        /// </summary>
        public Dictionary<EquipColor, float> EquipDropNumDic;
        public int DropRewardID1;
        public int DropRewardID2;
        public int DropRewardID3;

        /// <summary>
        /// The match is case-sensitive, so an icon name containing "Boss" but not "BOSS" does not
        /// count as a boss stage.
        /// </summary>
        public bool IsBossStage { get { return BossIconName.Contains("BOSS"); } }

        /// <summary>
        /// These lists are reused buffers: each spawn call clears and refills the same instance, so
        /// a list returned earlier changes on the next call.
        /// </summary>
        private List<MonsterInfo> mList = new List<MonsterInfo>();
        private List<MonsterInfo> bossList = new List<MonsterInfo>();

        public StageInfo (StageData sData)
        {
            ID = sData.ID;
            Name = sData.Name;
            SceneID = sData.SceneID;
            MinMonNum = sData.MinMonNum;
            MaxMonNum = sData.MaxMonNum;
            MonId1 = sData.MonId1;
            MonId2 = sData.MonId2;
            BossId = sData.BossId;
            MonLevel = sData.MonLevel;
            EDropLevel = sData.EDropLevel;
            BossDropMetalNum = sData.BossDropMetalNum;
            BossDropGeniusId = sData.BossDropGeniusId;
            BossDropGeniusChance = sData.BossDropGeniusChance;
            ExpPerMin = sData.ExpPerMin;
            GoldPerMin = sData.GoldPerMin;
            BossIconName = sData.BossIconName;
            ClearGoldBonus = sData.ClearGoldBonus;
            ClearExpBonus = sData.ClearExpBonus;
            RecomPower = sData.RecomPower;
            DropRewardID1 = sData.DropRewardID1;
            DropRewardID2 = sData.DropRewardID2;
            DropRewardID3 = sData.DropRewardID3;

            EquipDropNumDic = new Dictionary<EquipColor, float>();
            EquipDropNumDic.Add(EquipColor.White, sData.DropEquipNum_White);
            EquipDropNumDic.Add(EquipColor.Green, sData.DropEquipNum_Green);
            EquipDropNumDic.Add(EquipColor.Blue, sData.DropEquipNum_Blue);
            EquipDropNumDic.Add(EquipColor.Purple, sData.DropEquipNum_Purple);
            EquipDropNumDic.Add(EquipColor.Gold, sData.DropEquipNum_Gold);
        }

        /// <summary>
        /// Builds one wave with at least one monster of the MonId1 type, with the rest of the wave
        /// made up of MonId2 copies.
        /// </summary>
        public List<MonsterInfo> GetSomeMonsters()
        {
            mList.Clear();
            // Range with ints excludes its upper bound, hence the +1: with MinMonNum 3 and
            // MaxMonNum 5, n is 3, 4 or 5.
            int n = UnityEngine.Random.Range(MinMonNum, MaxMonNum+1); //随机确定一波中怪物数量
            // n1 falls in 1..n-1, so for n = 5 there are 1 to 4 of the first type and n2 = 5 - n1
            // gives 1 to 4 of the second.
            int n1 = UnityEngine.Random.Range(1, n);
            int n2 = n - n1;
            //具体有几种怪物可以在关卡数据表中设定
            MonsterInfo mInfo1 = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == MonId1);
            MonsterInfo mInfo2 = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == MonId2);
            for (int i = 0; i < n1; i++)
            {
                // Templates are copied so each spawned monster gets its own level and state while
                // the manager's list stays untouched.
                MonsterInfo mClone = mInfo1.GetCopy();
                mClone.SetLevel(MonLevel);
                mList.Add(mClone);
            }
            for (int i = 0; i < n2; i++)
            {
                MonsterInfo mClone = mInfo2.GetCopy();
                mClone.SetLevel(MonLevel);
                mList.Add(mClone);
            }
            return mList;
        }

        //Boss战时刷Boss
        public List<MonsterInfo> GetBoss()
        {
            // Always returns a one-element list holding a copy of the BossId template at the
            // stage's monster level.
            bossList.Clear();
            MonsterInfo met = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == BossId);
            MonsterInfo metClone = met.GetCopy();
            metClone.SetLevel(MonLevel);
            bossList.Add(metClone);
            return bossList;
        }

        /// <summary>
        /// 关卡的Boss会掉落奇物碎片
        /// </summary>
        /// <returns>掉落奇物碎片</returns>
        public GeniusInfo TryGetBossDropGeniusFrag(bool needCache)
        {
            // r is uniform in 1..10000, so a chance of 0.25 gives a threshold of 2500 and a
            // 2500/10000 = 25% hit rate; 0 never hits and 1 always does.
            int r = UnityEngine.Random.Range(1, 10001);
            if (r <= BossDropGeniusChance * 10000f)
            {
                // With needCache true the fragment is only reported, not granted, and the caller
                // has to add it to the hero later.
                if (!needCache)
                {
                    User.Me.CurHero.GainGeniusFrag(BossDropGeniusId, 1);
                }
                return Singleton<GeniusManager>.Instance.GetGeniusInfoById(BossDropGeniusId);
            }
            return null;
        }
    }

    /// <summary>
    /// Raw table row with public fields for serialization; StageInfo copies it and adds the drop
    /// dictionary and spawn logic.
    /// </summary>
    [Serializable]
    public class StageData
    {
        public int ID;
        public string Name;
        public int SceneID;
        public int RecomPower;

        public int MinMonNum;
        public int MaxMonNum;
        public int MonId1;
        public int MonId2;
        public int BossId;

        public int MonLevel;
        public int EDropLevel;
        public int BossDropMetalNum;
        public int BossDropGeniusId;
        public float BossDropGeniusChance;
        public int ExpPerMin;
        public int GoldPerMin;
        public float DropEquipNum_White;
        public float DropEquipNum_Green;
        public float DropEquipNum_Blue;
        public float DropEquipNum_Purple;
        public float DropEquipNum_Gold;
        public string BossIconName;
        public float ClearGoldBonus;
        public float ClearExpBonus;

        public int DropRewardID1;
        public int DropRewardID2;
        public int DropRewardID3;
    }

    [Serializable]
    public class StageChestData
    {
        public int Id;
        //格式： 类型#id#num,...
        //类型： GeniusFrag(奇物碎片) Diamond(钻石) Item(道具)
        public string RewardData;
    }

    [Hotfix]
    [LuaCallCSharp]
    public class StageChestInfo
    {
        /// <summary>
        /// Copied from the row; RewardList keeps the entries in the order they appear in the
        /// string.
        /// </summary>
        public int Id;
        public List<CommonRewardData> RewardList;

        public StageChestInfo(StageChestData scData)
        {
            RewardList = new List<CommonRewardData>();
            Id = scData.Id;
            // Entries are split on commas, then each entry's fields on '#'.
            string[] rewards = scData.RewardData.Split(',');
            for(int i = 0; i < rewards.Length; i++)
            {
                string[] infos = rewards[i].Split('#');
                // An entry whose type is none of the three names adds nothing and is skipped
                // without error.
                switch(infos[0])
                {
                    case "GeniusFrag":
                        {
                            // int.Parse throws FormatException if a field is not a number, which
                            // stops the whole chest from being built.
                            int geniusId = int.Parse(infos[1]);
                            int geniusNum = int.Parse(infos[2]);
                            RewardList.Add(new CommonRewardData(CommonRewardType.GeniusFrag, Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusId), geniusNum));
                            break;
                        }
                    case "Diamond":
                        {
                            int diamondNum = int.Parse(infos[1]);
                            RewardList.Add(new CommonRewardData(CommonRewardType.Diamond, diamondNum));
                            break;
                        }
                    case "Item":
                        {
                            int itemId = int.Parse(infos[1]);
                            int itemNum = int.Parse(infos[2]);
                            RewardList.Add(new CommonRewardData(CommonRewardType.Item, Singleton<ItemManager>.Instance.GetItemInfoByID(itemId), itemNum));
                            break;
                        }
                }
            }
        }
    }
}
