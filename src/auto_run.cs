/*
 * Moves the runner's CharacterController every frame. Forward input pureSpeed is raised by the
 * startup coroutine, capped at 20 and then scaled by the static speed. A speed of 0 also blocks
 * jumps, slides and lane changes. Lane input snaps the sideways part to -5 or 5, jumps and gravity
 * set the vertical part, and sliding swaps in a short capsule that CollisionChecking replaces
 * while a jump or run clip plays.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class auto_run : MonoBehaviour
{
	public float jumpSpeed;

	public float gravity;

	public AudioClip JumpingAudio;

	private Vector3 moveDirection;

	/// <summary>
	/// ScoreSystem reads a value of 0 as the point to store the level's score.
	/// </summary>
	public static float speed = 6f;

	public static float pureSpeed = 2f;

	public auto_run()
	{
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
	}

	public virtual void Start()
	{
		RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", false);
		// Static fields keep their values across scene loads, so both are reset here for each new
		// run.
		speed = 6;
		pureSpeed = 2f;
		StartCoroutine(startup());
	}

	public virtual void Update()
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject runner = GameObject.Find("migid@running");
		// Forward is pureSpeed, later multiplied by speed, so a speed of 0 stops the run and starts no
		// jump.
		float rise = moveDirection.y;
		moveDirection = new Vector3(movement(), 0, pureSpeed);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		// In the air the vertical speed carries over, so gravity brings a jump back down.
		if (!controller.isGrounded) moveDirection.y = rise;
		if (Input.GetButton("Jump") && speed != 0)
		{
			// A jump only takes off from the ground; holding Jump in the air keeps the jumping clip.
			if (controller.isGrounded) moveDirection.y = jumpSpeed;
			runner.animation.CrossFade("jumping", 0.1f);
			// The sound plays only on the grounded press frame.
			if (controller.isGrounded && Input.GetButtonDown("Jump") && speed != 0)
			{
				audio.PlayOneShot(JumpingAudio);
				runner.animation.CrossFade(ingame_GUI.runningAnimation(), 0.1f);
				RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", false);
			}
		}

		if (!runner.animation.isPlaying || (controller.isGrounded && runner.animation.IsPlaying("jumping"))) runner.animation.CrossFade(ingame_GUI.runningAnimation(), 0.1f);
		// Gravity is subtracted every frame. A jump is not scaled by speed, so with the defaults
		// its upward 8 decays at 20 per second and peaks after 0.4 s.
		moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
		ClampPosition();
		MaxSpeed(20);
		// A new Sliding coroutine starts every frame. Most of them end at once, and only a release
		// of down waits 0.5 s before bringing back the run clip.
		StartCoroutine(Sliding());
		// Runs after Sliding, so once the slide clip gives way to a jump or run clip the tall
		// capsule returns.
		CollisionChecking();
	}

	public virtual void ClampPosition()
	{
		// z is held within -5..0 whatever Move did.
		float z = Mathf.Clamp(transform.position.z, -5, 0);
		var position = transform.position;
		position.z = z;
		transform.position = position;
	}

	/// <summary>
	/// Sets the standing capsule once, then adds 0.1 to pureSpeed every 0.3 s. Starting from 2, it
	/// reaches the cap of 20 after 180 steps, about 54 s.
	/// </summary>
	public virtual IEnumerator startup()
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		controller.height = 2.474852f;
		controller.radius = 0.5041583f;
		controller.center = new Vector3(0, 0.6919348f, -5.99719f);
		while (true)
		{
			yield return new WaitForSeconds(0.3f);
			pureSpeed += 0.1f;
		}
	}

	public virtual void MaxSpeed(object maxSpeed)
	{
		// Once pureSpeed reaches maxSpeed it is set back to maxSpeed, so the steps stop at 20.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", pureSpeed, maxSpeed))) pureSpeed = RuntimeServices.UnboxSingle(maxSpeed);
	}

	public virtual IEnumerator Sliding()
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject runner = GameObject.Find("migid@running");
		// Holding down on the ground shrinks the capsule to height 1 and shows sparks. The shape
		// stays small until CollisionChecking sees a jump or run clip.
		if (Input.GetButton("down") && controller.isGrounded && speed != 0)
		{
			controller.radius = 0.5f;
			controller.height = 1;
			controller.center = new Vector3(0, -0.05446939f, -5.312335f);
			runner.animation.CrossFade("slidepress", 0.1f);
			RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", true);
		}
		else if (Input.GetButtonUp("down") && runner.animation.IsPlaying("slidepress") && speed != 0)
		{
			// On release the clip changes at once, but hiding the sparks and returning to the run
			// clip wait 0.5 s.
			runner.animation.CrossFade("sliderelease", 0.1f);
			yield return new WaitForSeconds(0.5f);
			RuntimeServices.SetProperty(GameObject.Find("Sparks").GetComponent("ParticleRenderer"), "enabled", false);
			runner.animation.CrossFade(ingame_GUI.runningAnimation(), 0.1f);
		}
	}

	public virtual void CollisionChecking()
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		GameObject runner = GameObject.Find("migid@running");
		// Only these clips bring back the tall capsule, so during slidepress or sliderelease the
		// short one stays.
		if (runner.animation.IsPlaying("jumping") || runner.animation.IsPlaying("run") || runner.animation.IsPlaying("fastrun"))
		{
			controller.height = 3.456097f;
			controller.radius = 0.6841582f;
			controller.center = new Vector3(0, 1.10274f, -5.99719f);
		}
	}

	/// <summary>
	/// Returns the sideways value. Left input gives -5, right gives 5, and no input, airborne or
	/// stopped gives 0. The factor 999999*deltaTime exceeds 1, so Mathf.Lerp, which clamps it,
	/// returns the lane value itself. Update then scales that value by speed.
	/// </summary>
	public virtual float movement()
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		int lane = 0;
		if (controller.isGrounded && !(Input.GetAxis("Horizontal") >= 0) && speed != 0) lane = -5;
		else if (controller.isGrounded && !(Input.GetAxis("Horizontal") <= 0) && speed != 0) lane = 5;
		return Mathf.Lerp(transform.position.x, lane, 999999 * Time.deltaTime);
	}
}
