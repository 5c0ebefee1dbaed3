/*
 * Handles a character's death when a Player-tagged collider enters its trigger: it freezes the
 * body, sets the death animation, sets Attack on the shared dinocontroll animator and clears it
 * 0.8 seconds later, and increments gamplay.count. Four seconds after death, B hides the blood and
 * the character objects.
 */
using UnityEngine;

public class chrctranimation : MonoBehaviour {
	Animator anim;
	BezierMover waypoint;
	public static bool dth = false;

	GameObject sound;

	Rigidbody rigid;

	public GameObject blood,dthchrctr;
	void Start () {

		dth = false;
		anim = gameObject.GetComponent<Animator> ();
		waypoint = GetComponent<BezierMover> ();
		sound = GameObject.FindWithTag ("Civline");

	rigid=gameObject.GetComponent<Rigidbody>();
	}


	void Update () {

	}

	void OnTriggerEnter(Collider other){
		print ("cllision");
		// The death bool must still be false, so only the first Player contact kills. Later
		// contacts only print.
		if (other.gameObject.tag == "Player" && !anim.GetBool ("death")) 
		{
			print ("death");
			anim.SetBool ("Run", false);
			// Needs dinocontroll.Start to have already set the static anim1.
			dinocontroll.anim1.SetBool ("Attack", true);
			Invoke ("atckfals",.8f);
			print ("death2");
			rigid.constraints = RigidbodyConstraints.FreezeAll;
			print ("death3");
			anim.SetBool ("death", true);
			dth = true;
			gamplay.count++;
			waypoint.enabled = false;
		
			print ("death3");
			blood.SetActive (true);
			Invoke ("B", 4);
		
		}


	}

	public void B(){
		blood.SetActive (false);
			dthchrctr.SetActive (false);
	}

	public void Rfals(){
		anim.SetBool ("Walk", true);
		anim.SetBool ("Run", false);
		Runanimation.isRunning = false;
	}

	public void atckfals(){
		dinocontroll.anim1.SetBool ("Attack", false);
	}


}
