using UnityEngine;

/// <summary>
/// Level selection screen. Each level button calls select with its number: that level's flag is set,
/// the others are cleared, since the flags outlive the scene and the game turns on every level whose
/// flag is set, and the character selection opens.
/// </summary>
public class levelselection : MonoBehaviour {
	public static bool lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8, lvl9, lvl10;
	public static bool lvl11, lvl12, lvl13, lvl14, lvl15, lvl16, lvl17, lvl18, lvl19, lvl20;

	public void select (int level) {
		lvl1 = level == 1;
		lvl2 = level == 2;
		lvl3 = level == 3;
		lvl4 = level == 4;
		lvl5 = level == 5;
		lvl6 = level == 6;
		lvl7 = level == 7;
		lvl8 = level == 8;
		lvl9 = level == 9;
		lvl10 = level == 10;
		lvl11 = level == 11;
		lvl12 = level == 12;
		lvl13 = level == 13;
		lvl14 = level == 14;
		lvl15 = level == 15;
		lvl16 = level == 16;
		lvl17 = level == 17;
		lvl18 = level == 18;
		lvl19 = level == 19;
		lvl20 = level == 20;
		Application.LoadLevel (1);
	}
}
