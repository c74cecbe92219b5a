/// <summary>
/// Lists three model sizes; Large comes first, so it is the default zero value.
/// </summary>
public enum RoleModeSize
{
	Large,
	Mid,
	Small,
}
