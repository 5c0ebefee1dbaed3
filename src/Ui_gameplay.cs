/*
 * Restart reloads the currently loaded scene by its build index.
 */
using UnityEngine;

public class Ui_gameplay : MonoBehaviour {
	

	void Start () {
		
	}

	public void Restart(){
		
		Application.LoadLevel (Application.loadedLevel);
	}

}
