/*
 * Read-only pet contract that groups identity, model presentation, movement, collision sizing and
 * a skill list; it declares no setters.
 */
using System.Collections.Generic;
namespace IxdeZo.DataInterface
{
	public interface IPetData
	{
		string PetName{ get; }//宠物名称

		float MoveSpeed{ get; }//移动速度

		float SkillInterval{ get; }

		int PetID{ get; }

		string PetModelName{ get; }

		float ScaleValue{ get; }

		List<ISkillData> MySkillList{ get; } //宠物技能列表

		float Height{ get; }

		float ColliderRadius{ get; }

		int MaterialID{ get; }

	}
}
