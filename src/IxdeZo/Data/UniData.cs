using System.Reflection;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// Single game-wide settings, loaded from Resources/Data/UniData: one object whose keys are
    /// the field names.
    /// </summary>
    public class UniData : MonoSingleton<UniData>
    {
        public bool UseNewLoading;

        public int FriendLimit;

        public void LoadData()
        {
            JsonData data = DataTableLoader.LoadObject("UniData");
            if (data == null)
            {
                return;
            }
            foreach (string key in data.Keys)
            {
                FieldInfo field = typeof(UniData).GetField(key, BindingFlags.Public | BindingFlags.Instance);
                if (field == null)
                {
                    continue;
                }
                JsonData value = data[key];
                if (field.FieldType == typeof(bool))
                {
                    field.SetValue(this, (bool)value);
                }
                else if (field.FieldType == typeof(int))
                {
                    field.SetValue(this, (int)value);
                }
                else if (field.FieldType == typeof(string))
                {
                    field.SetValue(this, (string)value);
                }
            }
        }

        /// <summary>
        /// Diamonds on an adventure grid of one diamond, and of two.
        /// </summary>
        public int GridDiamondReward;

        public int GridDoubleDiamondReward;

        /// <summary>
        /// What a missed adventure event costs more each time it is put off.
        /// </summary>
        public int MissEventDeltaCost;

        /// <summary>
        /// The three red pack sizes: diamonds in the pack, shares, and the VIP level that may send it.
        /// </summary>
        public int RedPack_S_TotalDiamond;

        public int RedPack_S_TotalNum;

        public int RedPack_S_NeedVIPLevel;

        public int RedPack_M_TotalDiamond;

        public int RedPack_M_TotalNum;

        public int RedPack_M_NeedVIPLevel;

        public int RedPack_L_TotalDiamond;

        public int RedPack_L_TotalNum;

        public int RedPack_L_NeedVIPLevel;
    
        public int AdvInitDiceNum;

        public int AdvMonsterPower;

        public int AdvEventPrice;
    }
}
