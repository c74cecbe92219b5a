/*
 * A plain activity task that keeps all BaseActivityInfo behaviour unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
	public class EDActivityInfo : BaseActivityInfo
	{
		public EDActivityInfo(EDActivityData data) : base(data)
		{
		}
	}
}
