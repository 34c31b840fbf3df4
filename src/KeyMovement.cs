using UnityEngine;

public class KeyMovement : MonoBehaviour {

	public Vector3 maxVel = new Vector3 (3, 0, 5);
	public float DtX;
	public float DtZ;
	Animator animator; 
	public float speed = 30f;

	// Use this for initialization
	void Start () {
		// FixedUpdate uses this every physics step, so an Animator is expected on the same GameObject.
		animator = GetComponent<Animator> ();
	}

	
	// FixedUpdate is called once per physics step, so the force does not hang on the frame rate
	void FixedUpdate () {

		//NORMALIZE SPEED
		animator.speed = 1f;

		//RESET TIME TO MOVE
		DtX = 0;
		// Zeroed each step so the force reflects only the keys held now.
		DtZ = 0;




		//ONLY MOVE IF PLAYER IS NOT STANDING STILL ***************************************************
		//forward
		if (Input.GetKey (KeyCode.W)) {
			animator.SetInteger("Direction", 0);
			// W pushes along +X and +Z together, so forward is diagonal. With A also held the X
			// parts cancel, e.g. speed 30 gives a force of (0, 0, 60).
			DtX += speed;
			DtZ += speed;
		}
		//backward
		else if (Input.GetKey (KeyCode.S)) {
			// Reached only when W is up, so W wins over S.
			DtX -= speed;
			DtZ -= speed;
		}
		
		//left
		if (Input.GetKey (KeyCode.A)) {
			DtX -= speed;
			DtZ += speed;
		}
		//right
		else if (Input.GetKey (KeyCode.D)) {
			DtX += speed;
			DtZ -= speed;
		}






		//KEY SET SET ANIMATOR TRANSITION*****************************************************************
		//WALK FORWARD ANIMATION 
		if (Input.GetKey (KeyCode.W)) {
			//RIGHT
			if (Input.GetKey (KeyCode.D)) {
				animator.SetInteger ("Direction", 1);
			}	
			//STRAIGHT OR LEFT
			else {
				animator.SetInteger ("Direction", 0);
			}	
		}
		//WALK BACKWARD ANIMATION 
		else if (Input.GetKey (KeyCode.S)) {
			//RIGHT
			if (Input.GetKey (KeyCode.D)) {
				animator.SetInteger ("Direction", 3);
			} 
			//STRAIGHT OR LEFT
			else {
				animator.SetInteger ("Direction", 2);
			}
		}
		
		//WALK RIGHT ANIMATION
		else if (Input.GetKey (KeyCode.D)) {
			//BACK
			if (Input.GetKey (KeyCode.S)) {
				animator.SetInteger ("Direction", 3);
			} 
			//STRAIGHT
			else {
				animator.SetInteger ("Direction", 1);
			}
		}

		
		//WALK LEFT ANIMATION
		else if (Input.GetKey (KeyCode.A)) {
			//BACK
			if (Input.GetKey (KeyCode.S)) {
				animator.SetInteger ("Direction", 1);
			}	
			//STRAIGHT
			else {
				animator.SetInteger ("Direction", 0);
			}
		}

		//IDLE
		else {
			//KEEP ANIMATION, BUT STAND STILL (ANIMATOR SPEED = 0)
			animator.speed = 0f;
		}




		//TRANSITION
		rigidbody.AddForce (new Vector3 (DtX, 0, DtZ));
	}
}
