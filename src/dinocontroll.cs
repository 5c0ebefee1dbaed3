/*
 * Drives the object from paired start and stop methods. Each start method clears the X and Z
 * position freezes, sets a movement or turn flag and switches animator bools. Each matching stop
 * method clears its flag, reassigns FreezeAll and returns the animator to Idle. Update applies the
 * flags every frame, translating along local forward or changing yaw. The Animator on dino is
 * published through the static anim1 for other scripts. frun toggles between walking and running
 * through the static check flag, which Start resets to true.
 */
using UnityEngine;

public class dinocontroll : MonoBehaviour {
	/// <summary>
	/// Each flag is cleared only by its matching stop method. Several can be true at once, for
	/// example moving forward while turning right.
	/// </summary>
	bool movingForward = false, movingBack = false, turningRight = false, turningLeft = false;
	public static Animator anim1;
	public GameObject dino,roarvoice,roarvoice2;
	public float speed;
	/// <summary>
	/// Yaw in degrees, changed by one each frame, so the turn rate follows frame rate: at 60 fps
	/// that is 60 degrees per second. Update writes the whole rotation, so x and z tilt stay zero.
	/// </summary>
	float rot=1;

	public static bool Atck=false;


	/// <summary>
	/// When true, the next frun call turns running on; each frun call flips it.
	/// </summary>
	public static bool check = false;

	Rigidbody rigid;
	bool run = false;


	void Start () {
		movingForward = false;
		movingBack = false;
		turningRight = false;
		turningLeft = false;
		Atck = false;
		run = false;
		check = true;
		rigid = gameObject.GetComponent<Rigidbody> ();
		
		// anim1 is static, so the last dinocontroll to start is the one every user of anim1
		// drives.
		anim1 = dino.GetComponent<Animator> ();

		roarvoice.SetActive (false);
		roarvoice2.SetActive (false);
	}

	// Update is called once per frame
	void Update () {


		if (movingForward) {

			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}

		if (movingBack) {
			// This is the forward step with the time step negated, so backward speed equals
			// forward speed.
			transform.Translate (Vector3.forward * -Time.deltaTime * speed);
		}
		if (turningRight) {
			rot += 1;
			transform.eulerAngles = new Vector3 (0, rot, 0);
		}
		if (turningLeft) {
			rot -= 1;
			transform.eulerAngles = new Vector3 (0, rot, 0);
		}



	}
	public void Up(){
		// Clearing only these two bits lets the body move horizontally while any other frozen axes
		// stay locked.
		rigid.constraints &= ~RigidbodyConstraints.FreezePositionX;
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);

		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);

		movingForward = true;
// run comes from frun, so walk or Run is chosen when the move starts.
if (run) {
			anim1.SetBool ("Run", true);
		} else {
			anim1.SetBool ("walk", true);
		}

	}


	public void Upstop(){
		// Assigning FreezeAll replaces every constraint bit. Constraints limit only physics
		// motion, so Update's Translate still acts on any flag left set.
		rigid.constraints = RigidbodyConstraints.FreezeAll;

		movingForward = false;

		anim1.SetBool ("Idle", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);

	}
	public void down(){
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionX);
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);
		
		movingBack = true;
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);
if (run) {
			anim1.SetBool ("Run", true);
		} else {
			anim1.SetBool ("walk", true);
		}

	}


	public void downstop(){
		rigid.constraints = RigidbodyConstraints.FreezeAll;
		
		movingBack = false;

		anim1.SetBool ("Idle", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);
	}
	public void left(){
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionX);
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);
		
		turningLeft = true;
		// Turning always uses the walk animation, even with run on.
		anim1.SetBool ("walk", true);
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);
	}

	public void leftstop(){
		rigid.constraints = RigidbodyConstraints.FreezeAll;
		turningLeft = false;

		anim1.SetBool ("Idle", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);
	}

	public void right(){
		
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionX);
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);
		turningRight = true;
		anim1.SetBool ("walk", true);
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);


	}

	public void rightstop(){
		rigid.constraints = RigidbodyConstraints.FreezeAll;
		turningRight = false;
		anim1.SetBool ("Idle", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Run", false);

	}

	public void roar(){
		// Activating both voice objects starts the roar sounds; roarstop deactivates them.
		roarvoice.SetActive (true);
		roarvoice2.SetActive (true);
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Run", false);
		// With run on, Run stays set alongside Roar.
		if (run) {
			anim1.SetBool ("Run", true);
		}
	}

	public void roarstop(){
		roarvoice.SetActive (false);
		roarvoice2.SetActive (false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("Idle", true);
		anim1.SetBool ("walk", false);
		anim1.SetBool ("Run", false);
	}

	public void frun(){
		
		// check starts true. The first call sets run and Run and makes check false. The second
		// call clears both and makes check true again.
		if (check) {
			run = true;
			if (run) {
				anim1.SetBool ("Run", true);
				check = false;
			} 
		} else if (!check) {
			run = false;
			anim1.SetBool ("Run", false);
			if (!run) {
				check = true;
			}
		}

// No movement flag is set here, so nothing moves until a direction method is called.
rigid.constraints &= ~(RigidbodyConstraints.FreezePositionX);
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);

	}

	public void frunstop(){
		// run and check are left unchanged, so the run toggle carries over to the next Up or down.
		rigid.constraints = RigidbodyConstraints.FreezeAll;
		anim1.SetBool ("Idle", true);
		anim1.SetBool ("Run", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("walk", false);
	}

	public void attack(){

		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionX);
		rigid.constraints &= ~(RigidbodyConstraints.FreezePositionZ);

		// Movement flags are untouched, so a held direction keeps translating during the attack.
		anim1.SetBool ("Attack", true);
		anim1.SetBool ("Run", false);
		anim1.SetBool ("Idle", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("walk", false);
	}

	public void attackstop(){
		rigid.constraints = RigidbodyConstraints.FreezeAll;
		anim1.SetBool ("Idle", true);
		anim1.SetBool ("Attack", false);
		anim1.SetBool ("Run", false);
		anim1.SetBool ("Roar", false);
		anim1.SetBool ("walk", false);
	}
}
