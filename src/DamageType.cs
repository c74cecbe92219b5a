/// <summary>
/// Separates physical from magic damage; values start at one, so zero is unnamed.
/// </summary>
public enum DamageType {

	PhysicalDamage = 1,
	MagicDamage = 2,
}
