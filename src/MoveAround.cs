using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Slides this object toward position1 or position2 depending on the static Counter, with arrows
/// matching the side.
/// </summary>
public class MoveAround : MonoBehaviour {

	public Transform position1, position2;

	public GameObject leftArrow;

	public GameObject RightArrow;



	public float cameraSpeed;

	/// <summary>
	/// Static, so Counter keeps its value across scene loads instead of resetting with this object.
	/// </summary>
	public static int Counter = 0, activeObjectIdx = 0;

	public AudioClip click;

	GameObject audioSource;


	// Use this for initialization
	void Start ()
	{
		ADManager.ShowNativeBanner_Large (300, 280 ,7, "Large");
		audioSource = GameObject.Find("Click");
		if (Counter == 0) {
			RightArrow.SetActive (true);
			leftArrow.SetActive (false);

		}


	}

	// Update is called once per frame
	void Update ()
	{

		if (Counter == 0) {


			float step = cameraSpeed * Time.deltaTime; // calculate distance to move

			// MoveTowards moves at most step per frame and never overshoots the target. At speed
			// 5 and 60 fps, that is about 0.083 units per frame.
			transform.position = Vector3.MoveTowards (transform.position, position1.position, step);


			RightArrow.SetActive (true);
			leftArrow.SetActive (false);
		
		}


		if (Counter == 1) {


			float step = cameraSpeed * Time.deltaTime; // calculate distance to move

			transform.position = Vector3.MoveTowards (transform.position, position2.position, step);

		

			RightArrow.SetActive (false);
			leftArrow.SetActive (true);

		}


	}

	public void CounterLeft ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		if (Counter > 0) {
			Counter -= 1;
		} 

	}

	public void CounterRight ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		if (Counter < 2) {
			Counter += 1;


		}
	}

	public void Select ()
	{
		Application.LoadLevel (2);
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	
	}

	public void back(){
		ADManager.BackPress();
		Application.LoadLevel (0);
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
}
