/*
 * Holds static running flags; Start resets only isRunning to false.
 */
using UnityEngine;

public class Runanimation : MonoBehaviour {
	public static bool isRunning, isRunningAlt;

	void Start () {
		isRunning = false;
	}
	
	
	void Update () {

	}
}
