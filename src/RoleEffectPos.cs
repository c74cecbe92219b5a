/// <summary>
/// Picks where a role effect is placed, head or base; Head is zero.
/// </summary>
public enum RoleEffectPos
{
Head,Base
}
