using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The equipment table; makes pieces (their attributes grow with level and colour), scores
    /// them, melts them into melt value and offers the forge's pieces.
    /// </summary>
    public class EquipManager : Singleton<EquipManager>
    {
        public List<EquipInfo> EquipList = new List<EquipInfo>();

        /// <summary>
        /// Melt value of one piece by colour.
        /// </summary>
        public Dictionary<EquipColor, int> EquipColorMeltDic = new Dictionary<EquipColor, int>();

        /// <summary>
        /// How much more a colour adds than white.
        /// </summary>
        public Dictionary<EquipColor, float> ColorAttriRatioDic = new Dictionary<EquipColor, float>();

        private System.Random random = new System.Random();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<EquipData> rows = new List<EquipData>();
            JsonHelper.LoadJson_ListFromAB("EquipData", rows);
            this.EquipList.Clear();
            foreach (EquipData row in rows)
            {
                EquipInfo info = new EquipInfo();
                info.ID = row.ID;
                info.Name = row.Name;
                info.EquipPosition = (EquipPos)System.Enum.Parse(typeof(EquipPos), row.EquipPos);
                info.Level = row.Level;
                info.EquipColor = EquipColor.White;
                this.EquipList.Add(info);
            }
            this.EquipColorMeltDic.Clear();
            this.ColorAttriRatioDic.Clear();
            foreach (EquipColor color in System.Enum.GetValues(typeof(EquipColor)))
            {
                this.EquipColorMeltDic[color] = 10 * (int)color * (int)color;
                this.ColorAttriRatioDic[color] = 1f + 0.25f * ((int)color - 1);
            }
            this.ColorAttriDic.Clear();
            foreach (EquipInfo info in this.EquipList)
            {
                FLAttribute attri = new FLAttribute();
                foreach (FLAttri kind in System.Enum.GetValues(typeof(FLAttri)))
                {
                    attri.SetAttriValue(kind, 2f * info.Level);
                }
                this.ColorAttriDic[info.Level] = attri;
            }
            this.NewEquipChanceDic.Clear();
            this.NewEquipChanceDic[EquipColor.White] = 0.5f;
            this.NewEquipChanceDic[EquipColor.Green] = 0.25f;
            this.NewEquipChanceDic[EquipColor.Blue] = 0.15f;
            this.NewEquipChanceDic[EquipColor.Purple] = 0.08f;
            this.NewEquipChanceDic[EquipColor.Gold] = 0.02f;
            this.baseEquipList = new List<EquipInfo>(this.EquipList);
            this.InitMakeEquipData();
        }

        /// <summary>
        /// A new piece from the table row of this slot closest to the level, in the given colour.
        /// </summary>
        public EquipInfo CreateEquip(int level, EquipColor color, bool isQuickly, EquipPos pos)
        {
            EquipInfo row = null;
            foreach (EquipInfo info in this.EquipList)
            {
                if (info.EquipPosition == pos && (row == null || Mathf.Abs(info.Level - level) < Mathf.Abs(row.Level - level)))
                {
                    row = info;
                }
            }
            if (row == null)
            {
                Debug.LogError("EquipManager: no equipment for " + pos);
                return null;
            }
            EquipInfo equip = row.GetCopy();
            equip.EquipColor = color;
            equip.IsNew = true;
            equip.IsEquiped = false;
            equip.JewelNum = (int)color >= (int)EquipColor.Blue ? (int)color - 2 : 0;
            equip.EmptyJewelSlot = equip.JewelNum;
            float ratio = this.ColorAttriRatioDic[color];
            equip.BaseAttribute = new SLAttribute();
            if (pos == EquipPos.Weapon || pos == EquipPos.OHWeapon || pos == EquipPos.Ring || pos == EquipPos.Necklace)
            {
                equip.BaseAttribute.PhyAttack = Mathf.Round(10f * equip.Level * ratio);
                equip.BaseAttribute.MagAttack = Mathf.Round(10f * equip.Level * ratio);
            }
            else
            {
                equip.BaseAttribute.HP = Mathf.Round(50f * equip.Level * ratio);
                equip.BaseAttribute.Armour = Mathf.Round(5f * equip.Level * ratio);
            }
            equip.ColorAttribute = new FLAttribute();
            FLAttri[] all = (FLAttri[])System.Enum.GetValues(typeof(FLAttri));
            FLAttribute levelAttri = this.ColorAttriDic[equip.Level];
            for (int i = 1; i < (int)color; i++)
            {
                FLAttri attri = all[(equip.ID + i) % all.Length];
                equip.ColorAttribute.SetAttriValue(attri, equip.ColorAttribute.GetAttriValue(attri) + levelAttri.GetAttriValue(attri));
            }
            return equip;
        }

        public EquipInfo CreateEquip(int level, EquipColor color)
        {
            EquipPos[] all = (EquipPos[])System.Enum.GetValues(typeof(EquipPos));
            return this.CreateEquip(level, color, false, all[this.random.Next(all.Length)]);
        }

        public int GetPoint(EquipInfo equipInfo)
        {
            return this.GetPoint(equipInfo.BaseAttribute) + (int)(5f * SumOf(equipInfo.ColorAttribute));
        }

        /// <summary>
        /// The score of what a slot's refine adds.
        /// </summary>
        public int GetPoint(RefineInfo rInfo)
        {
            return this.GetPoint(rInfo.GetCurFinalRefineAttri(User.Me.CurHero.HeroType));
        }

        public int GetPoint(SLAttribute slAttri)
        {
            return (int)(slAttri.HP * 0.2f + slAttri.PhyAttack + slAttri.MagAttack + slAttri.Armour * 2f + slAttri.MagicRes * 2f
                + slAttri.Critical + slAttri.Dodge + slAttri.Hit + slAttri.Tenacity + slAttri.Arp + slAttri.Mgp);
        }

        private static float SumOf(FLAttribute attri)
        {
            float sum = 0f;
            foreach (float value in attri.GetNonEmptyAttriList().Values)
            {
                sum += value;
            }
            return sum;
        }

        public int GetTotalMeltValue(List<EquipInfo> infoList)
        {
            int total = 0;
            foreach (EquipInfo info in infoList)
            {
                total += this.EquipColorMeltDic[info.EquipColor];
            }
            return total;
        }

        /// <summary>
        /// Takes the pieces out of the bag and adds their melt value; returns the pieces melted.
        /// </summary>
        public List<EquipInfo> MeltSomeEquip(List<EquipInfo> infoList)
        {
            HeroInfo hero = User.Me.CurHero;
            List<EquipInfo> removed = new List<EquipInfo>();
            foreach (EquipInfo info in infoList)
            {
                if (!info.IsEquiped && hero.BagEquipList.Remove(info))
                {
                    removed.Add(info);
                }
            }
            hero.MeltValue += this.GetTotalMeltValue(removed);
            Singleton<MessageManager>.Instance.CastEvent("Data", "Melt");
            Singleton<MessageManager>.Instance.CastEvent("Data", null, removed.Count, "Melt_EquipNum");
            User.Me.Save();
            return removed;
        }

        /// <summary>
        /// A new offer for forge slot id (1 to 3): a piece of the hero's level in the slot's colour
        /// (better in the later slots), and the slot's price in melt value. The hero keeps the offer.
        /// </summary>
        public MakeEquipInfo CreateEquipToMake(int id)
        {
            HeroInfo hero = User.Me.CurHero;
            MakeEquipDataInfo slot = this.MakeEquipInfoList.Find(m => m.Id == id);
            EquipInfo equip = this.CreateEquip((int)hero.CurLevel, slot.EquipColor, false);
            int cost = slot.MeltValueCost;
            hero.MakeEquipList[id] = equip;
            hero.MakeEquipMeltCost[id] = cost;
            return new MakeEquipInfo(equip, cost, 500);
        }

        /// <summary>
        /// The colour attribute a piece of each table level adds for each colour step.
        /// </summary>
        public Dictionary<int, FLAttribute> ColorAttriDic = new Dictionary<int, FLAttribute>();

        /// <summary>
        /// The chance a new piece comes in each colour.
        /// </summary>
        public Dictionary<EquipColor, float> NewEquipChanceDic = new Dictionary<EquipColor, float>();

        /// <summary>
        /// The forge's slots: the colour each offers and its price in melt value.
        /// </summary>
        public List<MakeEquipDataInfo> MakeEquipInfoList = new List<MakeEquipDataInfo>();

        private List<EquipInfo> baseEquipList = new List<EquipInfo>();

        public EquipInfo CreateEquip(int level, EquipColor color, bool isQuickly)
        {
            EquipPos[] all = (EquipPos[])System.Enum.GetValues(typeof(EquipPos));
            return this.CreateEquip(level, color, isQuickly, all[this.random.Next(all.Length)]);
        }

        /// <summary>
        /// A new piece the current hero can wear (every piece fits every class).
        /// </summary>
        public EquipInfo CreateEquipMatchCurHero(int level, EquipColor color)
        {
            return this.CreateEquip(level, color);
        }

        /// <summary>
        /// A piece for the store: of the hero's level, its colour drawn by the new-piece chances,
        /// priced at ten times its melt value.
        /// </summary>
        public MakeEquipInfo CreateEquipToStore()
        {
            float roll = (float)this.random.NextDouble();
            EquipColor color = EquipColor.White;
            foreach (KeyValuePair<EquipColor, float> pair in this.NewEquipChanceDic)
            {
                color = pair.Key;
                roll -= pair.Value;
                if (roll < 0f)
                {
                    break;
                }
            }
            EquipInfo equip = this.CreateEquip((int)User.Me.CurHero.CurLevel, color, false);
            return new MakeEquipInfo(equip, 10 * this.EquipColorMeltDic[color], this.GetPoint(equip));
        }

        /// <summary>
        /// The table level nearest to the level.
        /// </summary>
        public int GetClosestLevel(int level)
        {
            int closest = level;
            int best = int.MaxValue;
            foreach (EquipInfo info in this.EquipList)
            {
                if (Mathf.Abs(info.Level - level) < best)
                {
                    best = Mathf.Abs(info.Level - level);
                    closest = info.Level;
                }
            }
            return closest;
        }

        /// <summary>
        /// A random attribute ratio of the colour: from its own ratio up to the next colour's.
        /// </summary>
        public float GetRandomRatio(EquipColor color)
        {
            float low = this.ColorAttriRatioDic[color];
            float high;
            if (!this.ColorAttriRatioDic.TryGetValue(color + 1, out high))
            {
                high = low;
            }
            return low + (high - low) * (float)this.random.NextDouble();
        }

        /// <summary>
        /// The table's pieces a class can wear (every piece fits every class).
        /// </summary>
        public List<EquipInfo> GetBaseEquipList(HeroType curType)
        {
            return new List<EquipInfo>(this.baseEquipList);
        }

        /// <summary>
        /// Makes the class's pieces the table new pieces come from.
        /// </summary>
        public void SetTableToUseBasedOnCurHero(HeroType curHeroType)
        {
            this.EquipList = this.GetBaseEquipList(curHeroType);
        }

        /// <summary>
        /// The forge's three slots: each later slot a colour better and dearer.
        /// </summary>
        public void InitMakeEquipData()
        {
            this.MakeEquipInfoList.Clear();
            for (int id = 1; id <= 3; id++)
            {
                MakeEquipDataInfo slot = new MakeEquipDataInfo();
                slot.Id = id;
                slot.EquipColor = (EquipColor)Mathf.Min((int)EquipColor.Gold, 1 + id);
                slot.MeltValueCost = 100 * id;
                this.MakeEquipInfoList.Add(slot);
            }
        }

        /// <summary>
        /// A piece gained from a chest or a drop: a grade the fight settings sell as it drops is
        /// sold for its price (its melt value in gold), any other goes into the bag.
        /// </summary>
        public void GainEquip(EquipInfo equip)
        {
            HeroInfo hero = User.Me.CurHero;
            if (Singleton<IxdeZo.UI.GameSetting>.Instance.EquipAutoSellData[equip.EquipColor])
            {
                hero.Gold += this.EquipColorMeltDic[equip.EquipColor];
                Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
                return;
            }
            hero.ForceAddEquipToBag(equip, true);
        }
    }

    /// <summary>
    /// One slot of the forge: the colour of the piece it offers and its price in melt value.
    /// </summary>
    public class MakeEquipDataInfo
    {
        public int Id;

        public EquipColor EquipColor;

        public int MeltValueCost;
    }

    [System.Serializable]
    public class EquipData
    {
        public int ID;

        public string Name;

        public string EquipPos;

        public int Level;
    }
}
