// A stand-in for the Unity engine's UI and ad service, which cannot run here: only the members
// that src, examples/Play and the tests call.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Button : Behaviour {}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GridLayoutGroup : Behaviour {
		public RectOffset padding = new RectOffset();
		public Vector2 cellSize;
		public Vector2 spacing;
	}
}

namespace UnityEngine.Advertisements {

	/// <summary>
	/// No ad service is reached: an ad shown is logged and counted.
	/// </summary>
	public static class Advertisement {
		public static string gameId;
		public static int shown;

		public static void Initialize (string gameId) {
			Advertisement.gameId = gameId;
		}

		public static bool IsReady () {
			return gameId != null;
		}

		public static void Show () {
			shown++;
			Debug.Log("Ad shown");
		}
	}
}
