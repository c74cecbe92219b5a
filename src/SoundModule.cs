/// <summary>
/// Groups sounds by menu, tutorial or game scene, valued zero to two.
/// </summary>
public enum SoundModule
{
MenuSound = 0,
TutorialSound = 1,
GameSceneSound = 2
}
