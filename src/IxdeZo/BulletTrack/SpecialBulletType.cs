/*
 * Bullet kinds numbered from 1, so the enum's default value of zero matches no named kind.
 */
namespace IxdeZo.BulletTrack
{
	public enum SpecialBulletType
	{
		Normal=1,
		Para=2,
		Cor=3
	}
}
