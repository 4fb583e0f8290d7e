/*
 * On Start, scales the chapter grid's padding, cell size and spacing from a 1680-pixel reference
 * width to the current screen width.
 */
using UnityEngine;

using UnityEngine.UI;

public class ChapterController : MonoBehaviour {

	public GameObject grid;

	// Use this for initialization
	void Start () {
		// For example, a screen 840 pixels wide gives ratioX 0.5, which makes the padding 225, the
		// cells 400 and the spacing 100.
		float ratioX = (float)Screen.width / 1680;

		grid.GetComponent<GridLayoutGroup>().padding.left = (int)((300 + 150) * ratioX);
		grid.GetComponent<GridLayoutGroup>().padding.right = (int)((300 + 150) * ratioX);

		grid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(800 * ratioX ,800 * ratioX);
		grid.GetComponent<GridLayoutGroup>().spacing = new Vector2(200 * ratioX, 200 *ratioX);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
