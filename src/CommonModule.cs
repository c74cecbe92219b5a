/// <summary>
/// Enumerates nine game content modules with explicit values zero through eight.
/// </summary>
public enum CommonModule
{
GameSceneEffect = 0,
MenuEffect = 1,
HeroModel = 2,
PetModel = 3,
Tutorial = 4,
GameUI = 5,
Other = 6,
Text = 7,
GameMap = 8
}
