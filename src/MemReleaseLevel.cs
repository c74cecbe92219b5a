/// <summary>
/// Orders memory-release scopes from Unused through Invisible to All, valued zero to two.
/// </summary>
public enum MemReleaseLevel {
	Unused = 0,
	Invisible = 1,
	All = 2,
}
