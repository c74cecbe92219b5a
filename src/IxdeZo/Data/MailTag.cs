/*
 * Mail tags numbered 1 to 4; zero, the enum's default value, is not a named tag.
 */
namespace IxdeZo.Data
{
    public enum MailTag
    {
        Normal = 1,
        Purchase = 2,
        DailyReward = 3,
        Compensate = 4
    }
}
