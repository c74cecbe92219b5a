/*
 * Two upgrade modes: Reborn is 0 and Upgrade is 1.
 */
namespace IxdeZo.Data
{
    public enum UpgradeType
    {
        Reborn = 0,
        Upgrade = 1
    }
}
