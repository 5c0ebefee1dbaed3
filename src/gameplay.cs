/*
 * Sets up and runs one level of the gameplay scene. Awake enables the level object for each true
 * levelselection flag, with cam1 for levels 1–10 and cam2 for levels 11–20. rcccam stays off until
 * skip turns it on. Triggers tagged completepoint or failwater schedule com or fai, which set the
 * static complete or fail flag. Update then saves the active level's PlayerPrefs key and loads the
 * failcomplete scene, which reads those flags.
 */
using UnityEngine;
using UnityEngine.UI;
public class gameplay : MonoBehaviour {
	public GameObject level1, level2,level3,level4,level5,level6,level7,level8,level9,level10,level11,level12,level13,level14,level15;
	public GameObject level16, level17,level18,level19,level20;
	public static bool fail,complete;
	public GameObject pausepanel, magiceffcts,pausebtn,stng;

	public GameObject pcar1,pcar2,pcar3,pcar4;
	public GameObject car1,car2,car3,car4;
	public GameObject envo1, Envo2;
	public GameObject cam1, cam2,skipbtn,rcccam;
	public GameObject panl,watereffects;

	/// <summary>
	/// Lets only the first outcome set a flag. If both triggers are hit together, fai fires at two
	/// seconds and blocks com at three.
	/// </summary>
	bool awaitingResult=true;

	// Use this for initialization
	void Awake(){
		awaitingResult=true;
		// Each flag is tested on its own, so several true flags activate several levels, and none
		// leaves no level active.
		if (levelselection.lvl1) {

			cam1.SetActive (true);
			rcccam.SetActive (false);
			level1.SetActive (true);
		}
		if (levelselection.lvl2) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level2.SetActive (true);

		}
		if (levelselection.lvl3) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level3.SetActive (true);
		}
		if (levelselection.lvl4) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level4.SetActive (true);
		}
		if (levelselection.lvl5) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level5.SetActive (true);
		}
		if (levelselection.lvl6) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level6.SetActive (true);
		}
		if (levelselection.lvl7) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level7.SetActive (true);
		}
		if (levelselection.lvl8) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level8.SetActive (true);
		}
		if (levelselection.lvl9) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level9.SetActive (true);
		}
		if (levelselection.lvl10) {
			rcccam.SetActive (false);
			cam1.SetActive (true);
			level10.SetActive (true);
		}
		if (levelselection.lvl11) {
			rcccam.SetActive (false);
			// From level 11 onward, cam2 is enabled instead of cam1.
			cam2.SetActive (true);
			level11.SetActive (true);
		}
		if (levelselection.lvl12) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level12.SetActive (true);
		}
		if (levelselection.lvl13) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level13.SetActive (true);
		}
		if (levelselection.lvl14) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level14.SetActive (true);
		}
		if (levelselection.lvl15) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level15.SetActive (true);
		}
		if (levelselection.lvl16) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level16.SetActive (true);

		}       
		if (levelselection.lvl17) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level17.SetActive (true);
		}
		if (levelselection.lvl18) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level18.SetActive (true);
		}
		if (levelselection.lvl19) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level19.SetActive (true);
		}
		if (levelselection.lvl20) {
			rcccam.SetActive (false);
			cam2.SetActive (true);
			level20.SetActive (true);
		}

	}
	void Start () {
		
		// Restores normal speed in case pause or setting left timeScale at 0.001.
		Time.timeScale = 1;
		// Statics survive scene loads; without this reset, Update would load the result scene
		// again immediately.
		fail = false;
		complete = false;
	}

	void Update () {
		// The load is requested every frame, and Update keeps running after the call, so the saves
		// below still happen this frame.
		if (fail || complete) {
			Application.LoadLevel ("failcomplete");
		}
		// The key is written only for the level active when complete is true; the value 1 marks it
		// finished.
		if (level1.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l1", 1);
		}
		if (level2.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l2", 1);
		}
		if (level3.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l3", 1);
		}
		if (level4.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l4", 1);
		}
		if (level5.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l5", 1);
		}
		if (level6.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l6", 1);
		}
		if (level7.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l7", 1);
		}
		if (level8.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l8", 1);
		}
		if (level9.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l9", 1);
		}
		if (level10.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l10", 1);
		}
		if (level11.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l11", 1);
		}
		if (level12.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l12", 1);
		}
		if (level13.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l13", 1);
		}
		if (level14.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l14", 1);
		}
		if (level15.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l15", 1);
		}
		if (level16.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l16", 1);
		}
		if (level17.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l17", 1);
		}
		if (level18.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l18", 1);
		}
		if (level19.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l19", 1);
		}
		if (level20.activeInHierarchy && complete == true) {
			PlayerPrefs.SetInt ("l20", 1);
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "completepoint") {
			magiceffcts.SetActive (true);
			// Invoke runs in scaled time, so pausing at 0.001 stretches this three-second wait to
			// about 3000 seconds.
			Invoke ("com", 3);
		}
		if (col.gameObject.tag == "failwater") {
			watereffects.SetActive (true);
			// Fail waits two seconds, one less than complete.
			Invoke ("fai", 2);
		}

	}

	public void fai(){
		if (awaitingResult) {
			fail = true;
			watereffects.SetActive (true);
			awaitingResult = false;
		}
	}

	public void com(){
		if (awaitingResult) {
			complete = true;

			awaitingResult = false;
		}
	}
	public void restart(){
		Application.LoadLevel (Application.loadedLevel);
	}

	public void pause(){
		pausepanel.SetActive (true);
		pausebtn.SetActive (false);
		// 0.001 rather than 0 nearly stops scaled time without halting it.
		Time.timeScale = 0.001f;
	}

	public void resume(){
		Time.timeScale = 1;
		pausepanel.SetActive (false);
		pausebtn.SetActive (true);
		print ("abc");
	}

	public void home(){
		Application.LoadLevel (0);
	}

	public void setting(){
		stng.SetActive (true);
		Time.timeScale = 0.001f;
	}

	public void end(){
		stng.SetActive (false);
		Time.timeScale = 1;
	}

	public void skip(){
		panl.SetActive (false);
		// Swaps the level cameras for rcccam and hides the panel and skip button.
		rcccam.SetActive (true);
		skipbtn.SetActive (false);
		cam1.SetActive (false);
		cam2.SetActive (false);
	}
}
