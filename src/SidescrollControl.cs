/*
 * Drives a side-scrolling player on a CharacterController from touch joysticks, on-screen buttons
 * and the A and D keys. Start finds the touch controls by tag, moves the player to a "PlayerSpawn"
 * object if one exists, and shows one of two control layouts. Each Update keeps the player on the
 * z = 0 plane and the camera's yaw between 55 and 92 degrees, picks a horizontal move, handles
 * jump and crouch while grounded, then adds gravity and moves the controller. The diagonal jump
 * buttons start coroutines that set canRight or canLeft and then canJump, which Update reads on
 * later frames.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(CharacterController))]
[System.Serializable]
public class SidescrollControl : MonoBehaviour {
	// Attach this script to a CharacterController
	// And make sure to attach a character animation to this GameObject too.
	
	public GameObject controls1;
	public GameObject controls2;
	public Joystick shootTouchPad;
	public Joystick moveJoyStick;
	public Joystick moveJoyStick2;
	
	public Joystick btnCrouch;
	public Joystick btnJump;
	public Joystick btnRight;
	public Joystick btnRightUp;
	public Joystick btnLeft;
	public Joystick btnLeftUp;
	/// <summary>
	/// Set by JumpRight or JumpLeft and cleared by JumpRightComplete or JumpLeftComplete on each
	/// frame the button is up; while true, Update moves and animates as if that direction were
	/// held.
	/// </summary>
	public bool canRight = false;
	public bool canLeft = false;
	
	public float forwardSpeed = 4;
	public float backwardSpeed = 4;
	public float gunRotation = 4;
	/// <summary>
	/// Static, so it is shared by every instance; it is added to the base horizontal speed of 9, so
	/// a value of 3 gives 12 units per second.
	/// </summary>
	public static float extraSpeed;
	public float jumpSpeed = 16;
	public float smallJumpSpeed = 16;
	/// <summary>
	/// Worked example: a move of 9 becomes 2.25 units per second while airborne.
	/// </summary>
	public float inAirMultiplier = 0.25f; // Limiter for ability to change direction in the air
	
	private Transform thisTransform;
	private CharacterController character;
	private Vector3 velocity;
	/// <summary>
	/// Static; when false, Update applies no horizontal input, but gravity, jump and crouch still
	/// run.
	/// </summary>
	public static bool buttonsOn = true;
	public bool canJump;
	private bool canSmallJump;
	public bool canCrouch;
	
	/// <summary>
	/// Cleared while crouching, which blocks horizontal movement; it is set back once crouch ends.
	/// </summary>
	private bool canMove = true;
	private bool canShoot = true;
	public Transform botTransform; //bottom transform
	public Transform toAnimate; //The player this script is attached to
	public Transform theGun;
	
	public Transform jetPack1;
	public Transform jetPack2;
	
	public Transform theCamera; //Main Camera
	
	public object test;
	public bool b_AdultNappyAchievement;
	public bool crouch;
	
	//Starting
	public void Start () {
		controls1 = GameObject.FindWithTag("Controls1");
		controls2 = GameObject.FindWithTag("Controls2");
		moveJoyStick = GameObject.FindWithTag("toucheventunity").GetComponent<Joystick>();
		moveJoyStick2 = GameObject.FindWithTag("touchEventUnity2").GetComponent<Joystick>();
		btnCrouch = GameObject.FindWithTag("touchCrouch").GetComponent<Joystick>();
		btnJump = GameObject.FindWithTag("touchJump").GetComponent<Joystick>();
		btnRight = GameObject.FindWithTag("touchRight").GetComponent<Joystick>();
		btnRightUp = GameObject.FindWithTag("touchRightUp").GetComponent<Joystick>();
		btnLeft = GameObject.FindWithTag("touchLeft").GetComponent<Joystick>();
		btnLeftUp = GameObject.FindWithTag("touchLeftUp").GetComponent<Joystick>();
		// The jetpack starts with no particles; JetpackBoost turns emission on for 0.8 seconds per
		// jump.
		jetPack1.particleEmitter.emit = false;
		jetPack2.gameObject.active = false;
		
		thisTransform = GetComponent<Transform>();
		character = GetComponent<CharacterController>();
		//respawn at spawnpoint
		GameObject playerSpawn = GameObject.Find("PlayerSpawn");
		if (playerSpawn) thisTransform.position = playerSpawn.transform.position;
		
		// The rest position comes from moveJoyStick2, yet Update compares moveJoyStick against it.
		startMovePos.x = moveJoyStick2.position.x; 
		startMovePos.y = moveJoyStick2.position.y; 
		
		// GetInt returns 0 when the key is unset, so with no saved preference the second layout
		// and moveJoyStick2 are shown.
		if (PlayerPrefs.GetInt("controls") == 0) {
			controls1.SetActiveRecursively(false);
			moveJoyStick.gameObject.SetActiveRecursively(false);
			controls2.SetActiveRecursively(true);
			moveJoyStick2.gameObject.SetActiveRecursively(true);		
		}
		else {
			controls1.SetActiveRecursively(true);
			moveJoyStick.gameObject.SetActiveRecursively(true);
			controls2.SetActiveRecursively(false);
			moveJoyStick2.gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Disabling the component stops Update, so input, gravity and movement all halt.
	/// </summary>
	public void OnEndGame (){
        this.enabled = false;
    }
	
	public Vector2 startMovePos;
	
	public void Update () {

		// Drift beyond 0.05 either way snaps z back to 0; drift inside that band is left as it is.
		if (transform.position.z >= .05f) {
			Vector3 pos = transform.position;
			pos.z = 0;
			transform.position = pos;
		}
		
		if (transform.position.z <= -.05f) {
			Vector3 pos = transform.position;
			pos.z = 0;
			transform.position = pos;
		}
		
		// eulerAngles.y is read in the 0 to 360 range; together with the next check it holds the
		// yaw in [55, 92].
		if (theCamera.transform.eulerAngles.y <= 55) {
			Vector3 angles = theCamera.transform.eulerAngles;
			angles.y = 55;
			theCamera.transform.eulerAngles = angles;
		}
		
		if (theCamera.transform.eulerAngles.y >= 92) {
			Vector3 angles = theCamera.transform.eulerAngles;
			angles.y = 92;
			theCamera.transform.eulerAngles = angles;
		}
		
		//acceleration
		Vector3 move = Vector3.zero;
		
		if (canMove == true && buttonsOn == true)
		{
			// && binds tighter than ||, so the stick must be both past startMovePos.x and above
			// 0.5, or D or the right button must be held.
			if(moveJoyStick.position.x > startMovePos.x && moveJoyStick.position.x > 0.5f || Input.GetKey("d") || btnRight.IsFingerDown())
			{
			
				crouch = false;
				botTransform.transform.eulerAngles = new Vector3 (0,270,0);
				move = Vector3.right * (9 + extraSpeed);
				
				CameraFaceRight();		
			}
			
			// The left checks run after the right ones and overwrite move, so if both directions
			// are active in one frame, left wins.
			if (canRight == true)
			{
				crouch = false;
				botTransform.transform.eulerAngles = new Vector3 (0,270,0);
				move = Vector3.right * (9 + extraSpeed);		
				CameraFaceRight();			
			}
			
			if(moveJoyStick.position.x < startMovePos.x && moveJoyStick.position.x < -0.5f || Input.GetKey("a") || btnLeft.IsFingerDown())
			{
				crouch = false;
				botTransform.transform.eulerAngles = new Vector3 (0,90,0);
				move = Vector3.right * (-9 - extraSpeed);
				
				CameraFaceLeft();
			}
			
			if (canLeft == true)
			{
				crouch = false;
				botTransform.transform.eulerAngles = new Vector3 (0,90,0);
				move = Vector3.right * (-9 - extraSpeed);		
				CameraFaceLeft();
			}
		}
		
		//animations
		//Just idling
		if (character.isGrounded) {
			// Idle is faded in first on every grounded frame; a later run, jump or crouch
			// cross-fade in the same frame overrides it.
			toAnimate.animation.CrossFade ("idlea", 0.2f);
			
			//running
			if (moveJoyStick.position.x > startMovePos.x && moveJoyStick.position.x > 0.5f || canRight == true || btnRight.IsFingerDown() || Input.GetKey("d")) {
				toAnimate.animation.CrossFade ("run", 0.05f);
				toAnimate.animation["run"].speed = 0.8f;
			}
			if (moveJoyStick.position.x < startMovePos.x && moveJoyStick.position.x < -0.5f || canLeft == true || btnLeft.IsFingerDown() || Input.GetKey("a")) {
				toAnimate.animation.CrossFade ("run", 0.05f);
				toAnimate.animation["run"].speed = 0.8f;
			}
			
			bool jumping = false;
			
			//jetpack1 normal jump
			if (btnJump.IsFingerDown()) canJump = true;
			
			// canJump may also be set by the jump-right and jump-left coroutines; clearing it here
			// makes each set yield only one jump.
			if(canJump){
				jumping = true;
				canJump = false;
			}
			
			if (jumping)
			{	
				crouch = false;
				StartCoroutine(JetpackBoost());
				toAnimate.animation.CrossFade ("jump", 0.2f);
				// apply the jump speed to the y velocity of the character
				velocity = character.velocity;
				velocity.y = jumpSpeed;
			}
			
			//crouch
			if (btnCrouch.IsFingerDown()) 
			{
				// Crouch lasts while the button is held; on release both flags are cleared once.
				canCrouch = true;
			}
			else if (!btnCrouch.IsFingerDown() && canCrouch) {
				canCrouch = false;	
				crouch = false;
			}
			
			if (canCrouch) crouch = true;
				
			if (crouch) 
			{
				toAnimate.animation.CrossFade ("crouch", 0.05f);
				canMove = false;
				canShoot = false;
				
				// A stick between 0.3 and 0.5 turns the crouched player to face right without
				// moving, since canMove is false.
				if (moveJoyStick.position.x > startMovePos.x && moveJoyStick.position.x < 0.5f && moveJoyStick.position.x > 0.3f) {
					botTransform.transform.eulerAngles = new Vector3 (0,270,0);
					CameraFaceRight();
				}
				
				if (moveJoyStick.position.x > startMovePos.x && moveJoyStick.position.x > 0.5f || Input.GetKey("d")) {
					botTransform.transform.eulerAngles = new Vector3 (0,270,0);
					CameraFaceRight();
				}
				
				if (moveJoyStick.position.x < startMovePos.x && moveJoyStick.position.x > -0.5f && moveJoyStick.position.x < -0.3f) {
					botTransform.transform.eulerAngles = new Vector3 (0,90,0);
					CameraFaceLeft();
				}
				
				if (moveJoyStick.position.x < startMovePos.x && moveJoyStick.position.x < -0.5f || Input.GetKey("a")) {
					botTransform.transform.eulerAngles = new Vector3 (0,90,0);
					CameraFaceLeft();
				}
			}
			else {
				crouch = false;
				canMove = true;
				canShoot = true;
			}
		}
		else 
		{
			// With jumpSpeed 16 and gravity -9.81, velocity.y falls to about 6.19 after one second
			// in the air.
			velocity.y += Physics.gravity.y * Time.deltaTime;
			move.x = move.x * inAirMultiplier;
		}
		
		move += velocity;
		// A full gravity vector is added each frame on top of velocity, so a jump's first frame
		// moves upward at about 16 - 9.81 = 6.19 units per second.
		move += Physics.gravity;
		// Until here move is a speed in units per second; this turns it into this frame's
		// displacement.
		move *= Time.deltaTime;
		
		character.Move (move);
		
		// A landing wipes the stored velocity, so leftover jump speed does not carry into the next
		// jump.
		if (character.isGrounded) velocity = Vector3.zero;
		
		// realtimeSinceStartup counts from application start, not level start; the flag keeps the
		// report to once per instance.
		if( Time.realtimeSinceStartup >= 10800 && b_AdultNappyAchievement == false ) //ACHIEVEMENT - 3 hours to finish the game
		{
			GameCenterBinding.reportAchievement( "fp_newLevelTime", 100f );
			b_AdultNappyAchievement = true;
		}
		
		// A new coroutine starts on every frame the button is held, and each one sets canJump
		// after its short wait.
		if (btnRightUp.IsFingerDown())
		{
			StartCoroutine(JumpRight());
		}
		else
		{
			JumpRightComplete();
		}
		
		
		if (btnLeftUp.IsFingerDown())
		{			
			StartCoroutine(JumpLeft());
		}
		else
		{		
			JumpLeftComplete();
		}
	}
	
	/// <summary>
	/// canRight takes effect at once; canJump follows about 0.01 seconds later and is consumed by
	/// Update on a grounded frame.
	/// </summary>
	public IEnumerator JumpRight()
	{
		crouch = false;
		canRight = true;
		yield return new WaitForSeconds(0.01f);
		canJump = true;
	}
			
	public IEnumerator JumpLeft()
	{
		crouch = false;
		canLeft = true;
		yield return new WaitForSeconds(0.01f);
		canJump = true;
	}
	
	public void JumpRightComplete()
	{
		canRight = false;
		canJump = false;
	}
	
	public void JumpLeftComplete()
	{
		canLeft = false;
		canJump = false;
	}
	
	/// <summary>
	/// jetPack1 is activated here, while jetPack2 stays inactive from Start.
	/// </summary>
	public IEnumerator JetpackBoost() {
		jetPack1.particleEmitter.emit = true;
		jetPack1.gameObject.active = true;
		yield return new WaitForSeconds (0.8f);
		jetPack1.particleEmitter.emit = false;
	}

	/// <summary>
	/// At 60 fps this turns about 5.8 degrees per frame and can overshoot 90, which Update's clamp
	/// caps at 92.
	/// </summary>
	public void CameraFaceRight()
	{
		if (theCamera.transform.eulerAngles.y <= 90) {
		theCamera.transform.Rotate(Vector3.up * Time.deltaTime * 350); 
		}
	}

	/// <summary>
	/// One step from just above 60 can reach about 54; Update raises it back to 55 on the next
	/// frame.
	/// </summary>
	public void CameraFaceLeft()
	{
		if (theCamera.transform.eulerAngles.y >= 60) {
		theCamera.transform.Rotate(Vector3.up * Time.deltaTime * -350); 
		}
	}
}
