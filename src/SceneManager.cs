/// <summary>
/// The level being played; whatever loads a level sets it.
/// </summary>
public class SceneManager {

	public static int currentLevel = 1;
}
