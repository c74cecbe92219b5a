/*
 * Maps a SkillInfo to the sprite names for its icon and its rank badge.
 */
using IxdeZo.Data;

public class SkillUIUtil
{
    public static string GetSkillIconSprite(SkillInfo skill)
    {
        // Above rank 1 the icon name comes from LastSkillId instead of Id.
        if (skill.SkillRank > 1)
        {
            return skill.LastSkillId.ToString();
        }
        else
        {
            return skill.Id.ToString();
        }
    }

    public static string GetSkillRankSprite(SkillInfo skill)
    {
        // Rank 1 or lower gets an empty badge name; rank 3 gives "biao_2".
        if (skill.SkillRank <= 1)
        {
            return string.Empty;
        }
        else
        {
            return "biao_" + (skill.SkillRank - 1).ToString();
        }
    }
}
