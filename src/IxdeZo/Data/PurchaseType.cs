/*
 * Purchase kinds numbered 1 to 4; MonthCard and UltraCard share the values 2 and 3 with
 * PrivilegeType.
 */
namespace IxdeZo.Data
{
    public enum PurchaseType
    {
        Diamond = 1,
        MonthCard = 2,
        UltraCard = 3,
        Activity=4
    }
}
