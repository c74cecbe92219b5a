/*
 * Read-only skill contract; SkillType is the IxdeZo.Data enum, so its value is Active (0) or
 * Passive (1).
 */
namespace IxdeZo.DataInterface
{
	public interface ISkillData
	{
		string SkillName{ get; }

		IxdeZo.Data.SkillType SkillType{ get; }

		RoleSkillEffect SkillEffect{ get; }

		int SkillID{ get; }

		float SkillCD{ get; }

		float SkillLastTime{ get; }

		float SkillValue{ get; }

		float SkillFixDamage{ get; }
	}
}
