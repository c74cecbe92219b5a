/// <summary>
/// Classifies a role as Hero, Monster or Ghost, valued zero to two.
/// </summary>
public enum RoleTypeEnum
{
Hero = 0,
Monster = 1,
Ghost = 2
}
