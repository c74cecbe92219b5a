using System.Collections.Generic;
using IxdeZo.Fashion;

namespace IxdeZo.Data
{
    /// <summary>
    /// The costume table; hands out copies of costumes and the part ids a model shows.
    /// </summary>
    public class FashionManager : Singleton<FashionManager>
    {
        public List<FashionInfo> FashionInfoList = new List<FashionInfo>();

        private System.Random random = new System.Random();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<FashionData> rows = new List<FashionData>();
            JsonHelper.LoadJson_ListFromAB("FashionData", rows);
            this.FashionInfoList.Clear();
            foreach (FashionData row in rows)
            {
                FashionInfo info = new FashionInfo(row);
                this.FashionInfoList.Add(info);
            }
        }

        public FashionInfo GetFashionById(int fashionId)
        {
            return this.FashionInfoList.Find(f => f.FasionId == fashionId);
        }

        public FashionInfo GetFashionCopy(int id)
        {
            FashionInfo info = this.GetFashionById(id);
            return info == null ? null : info.GetCopy();
        }

        /// <summary>
        /// The costume a reward gives (a reward's id is the costume's id), as a new copy.
        /// </summary>
        public FashionInfo GetFashionByRewardId(int rewardId)
        {
            return this.GetFashionCopy(rewardId);
        }

        public FashionInfo GetRandomFashionInfo(FashionPos fpos)
        {
            List<FashionInfo> list = this.FashionInfoList.FindAll(f => f.FaPosition == fpos && f.Weight > 0);
            int total = 0;
            list.ForEach(f => total += f.Weight);
            if (total == 0)
            {
                return null;
            }
            // Each costume of the slot comes up as often as its weight against the slot's total.
            int roll = this.random.Next(total);
            foreach (FashionInfo info in list)
            {
                roll -= info.Weight;
                if (roll < 0)
                {
                    return info.GetCopy();
                }
            }
            return null;
        }

        /// <summary>
        /// The part ids of the costumes the hero wears (0 where the slot is empty).
        /// </summary>
        public FashionCptData GetFashionCptData(HeroInfo hero)
        {
            return this.GetFashionCptData(hero, null);
        }

        /// <summary>
        /// As GetFashionCptData(hero), with one costume tried on over its slot.
        /// </summary>
        public FashionCptData GetFashionCptData(HeroInfo hero, FashionInfo tryOn)
        {
            FashionCptData data = new FashionCptData();
            data.bodyID = (int)hero.HeroType;
            foreach (KeyValuePair<FashionPos, FashionInfo> pair in hero.BodyFashionList)
            {
                FashionInfo worn = (tryOn != null && tryOn.FaPosition == pair.Key) ? tryOn : pair.Value;
                SetPart(ref data, pair.Key, worn == null ? 0 : worn.PosId);
            }
            if (tryOn != null && !hero.BodyFashionList.ContainsKey(tryOn.FaPosition))
            {
                SetPart(ref data, tryOn.FaPosition, tryOn.PosId);
            }
            return data;
        }

        private static void SetPart(ref FashionCptData data, FashionPos pos, int id)
        {
            switch (pos)
            {
                case FashionPos.Helmet: data.helmetID = id; break;
                case FashionPos.Mask: data.maskID = id; break;
                case FashionPos.Bracer: data.bracerID = id; break;
                case FashionPos.Weapon: data.weaponID = id; break;
                case FashionPos.Belt: data.beltID = id; break;
                default: data.wingID = id; break;
            }
        }

        /// <summary>
        /// Dresses a hero model in what the current hero wears.
        /// </summary>
        public void RefreshRoleFashion(FashionCpt cpt)
        {
            if (cpt == null || User.Me.CurHero == null)
            {
                return;
            }
            cpt.SetFashion(this.GetFashionCptData(User.Me.CurHero));
        }
    }

    [System.Serializable]
    public class FashionData
    {
        public int ID;

        public string Name;

        public string Des;

        public string FashionPos;

        public int PosId;

        public string MatchedType;

        public string[] BonusAttri;

        public double[] BonusValue;

        public int Price;

        public int Weight;
    }
}
