/// <summary>
/// Identifies the main menu, the game scene or shared content, valued zero to two.
/// </summary>
public enum GameSceneEnum {
	MainMenu = 0,
	GameScene = 1,
	Common = 2,
}
