/// <summary>
/// Enumerates nine animation kinds with explicit values zero through eight.
/// </summary>
public enum AnimationTypeEnum {
	Run = 0,
	Atk = 1,
	Crit = 2,
	Cast = 3,
	Dead = 4,
	Stuned = 5,
	Howl = 6,
	Show = 7,
	PauseBeforeBoss = 8,
}
