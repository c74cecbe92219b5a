// Member of IxdeZo.Data.DailyDataManager (src/IxdeZo/Data/DailyDataManager.cs), to add after
// PurchaseGoldTime_Num once PrivilegeData.cs (PrivilegeManager) is in the build.
namespace IxdeZo.Data
{
    public class DailyDataManager
    {
        /// <summary>
        /// The limits of the player's VIP level.
        /// </summary>
        public PrivilegeDataInfo PrivilegeData
        {
            get { return Singleton<PrivilegeManager>.Instance.Privilege; }
        }
    }
}
