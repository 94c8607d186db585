/// <summary>
/// Static fields shared by all scripts; a level load leaves them as they are.
/// </summary>
public static class GameConstants {

	public static bool wasInGamePlay;
	public static string sceneToLoad;
}
