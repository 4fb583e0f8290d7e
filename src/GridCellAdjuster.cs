using UnityEngine;

using UnityEngine.UI;

public class GridCellAdjuster : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Integer division: on a 900 pixel screen the cell is 100 and spacing 13.
		int cellSize = Screen.width / 9;
		int spacing = cellSize * 2 /15;
		GridLayoutGroup gr = GetComponent<GridLayoutGroup>();
		gr.cellSize = new Vector2(cellSize,cellSize);
		gr.spacing = new Vector2(spacing,spacing);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
