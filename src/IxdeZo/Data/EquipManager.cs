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
            for (int i = 1; i < (int)color; i++)
            {
                FLAttri attri = all[(equip.ID + i) % all.Length];
                equip.ColorAttribute.SetAttriValue(attri, equip.ColorAttribute.GetAttriValue(attri) + 2f * equip.Level);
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
            Singleton<MessageManager>.Instance.CastEvent("Data", "BagEquipChange");
            User.Me.Save();
            return removed;
        }

        /// <summary>
        /// A new offer for forge slot id (1 to 3): a piece of the hero's level, better in the
        /// later slots, and its price in melt value. The hero keeps the offer.
        /// </summary>
        public MakeEquipInfo CreateEquipToMake(int id)
        {
            HeroInfo hero = User.Me.CurHero;
            EquipPos[] all = (EquipPos[])System.Enum.GetValues(typeof(EquipPos));
            EquipColor color = (EquipColor)Mathf.Min((int)EquipColor.Gold, 1 + id);
            EquipInfo equip = this.CreateEquip((int)hero.CurLevel, color, false, all[this.random.Next(all.Length)]);
            int cost = 100 * id;
            hero.MakeEquipList[id] = equip;
            hero.MakeEquipMeltCost[id] = cost;
            return new MakeEquipInfo(equip, cost, 500);
        }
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
