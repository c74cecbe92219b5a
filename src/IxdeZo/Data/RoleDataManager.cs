using System.Collections.Generic;
using IxdeZo.Skill;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's role in play (Me) and its skills.
    /// </summary>
    public class RoleDataManager
    {
        private static RoleDataManager me;

        public static RoleDataManager Me
        {
            get
            {
                if (me == null)
                {
                    me = new RoleDataManager();
                }
                return me;
            }
        }

        public List<RoleSkillData> Skills = new List<RoleSkillData>();
    }
}
