using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Result scene that shows the fail or complete panel from the gamplay and gameplay flags.
/// </summary>
public class failcomplete : MonoBehaviour {
	public GameObject complete, fail;
	bool once;
	bool adBool;
	// Use this for initialization
	void Start () {
		adBool = true;
		ADManager.ShowBanner (1);
		once = true;
		// Restores normal time, since the previous scene may have been left at 0.001.
		Time.timeScale = 1;
		if ((gamplay.fail || gameplay.fail)&&adBool) {
			fail.SetActive (true);
			ADManager.ShowNativeBanner_Large (300, 250 ,7, "Large");
			ADManager.Paused ();
			adBool = false;
		}
		if (gamplay.complete || gameplay.complete) {
			complete.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
		if(once){
			once = false;
		}

	}

	public void next(){
		// next and restart both load scene index 2 and reset gamplay.count to 0.
		Application.LoadLevel (2);
		gamplay.count = 0;
	}

	public void restart(){
		Application.LoadLevel (2);
		gamplay.count = 0;
	}

	public void home(){
		Application.LoadLevel (0);
		gamplay.count = 0;
	}
}
