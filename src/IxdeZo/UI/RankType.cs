/*
 * Two UI enums: ranking boards numbered 0 to 4 and prize kinds numbered 0 to 6, both contiguous
 * from zero.
 */
namespace IxdeZo.UI
{
    public enum RankType
    {
        score = 0,
        power = 1,
        level = 2,
        arena = 3,
        guildBoss=4
    }

    public enum RankPrizeType
    {
        gold = 0,
        diamond = 1,
        fashionGold = 2,
        levelTicket = 3,
        honor = 4,
        guildGold=5,
        item=6
    }
}
