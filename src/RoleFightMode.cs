/// <summary>
/// Melee is 1 and Shoot is 2; Both is 3, which equals Melee | Shoot.
/// </summary>
public enum RoleFightMode
{
	Melee = 1,
	Shoot = 2,
	Both = 3
}
