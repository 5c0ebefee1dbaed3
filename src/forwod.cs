using UnityEngine;

/// <summary>
/// Moves forward along its own axis every frame, speed units per second, with no stop condition.
/// </summary>
public class forwod : MonoBehaviour {
	public float speed;
	void Start () {
		
	}
	
	
	void Update () {

		transform.Translate (Vector3.forward*Time.deltaTime*speed);
	}
}
