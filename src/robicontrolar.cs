/*
 * Drives an enemy that takes turns wandering and attacking a target found by the "Player" tag.
 * Idle walks forward at walkSpeed and turns at random every directionTraveltime. It returns once
 * the target is within attackDistance. Attack turns toward the target, then chases it. Inside
 * attackRadius it sends "ROT" at most once per second and disables characterController, which
 * control() enables again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Enemies/Bunny\'sAIController")]
public class robicontrolar : MonoBehaviour
{
	public float walkSpeed =3.0f;

	public float rotateSpeed =30.0f;

	public float attackSpeed =8.0f;

	public float attackRotateSpeed =80.0f;

	public float directionTraveltime =2.0f;

	public float idleTime =1.5f;

	public float attackDistance =15.0f;

	public int damage =1;

	public float attackRadius =2.5f;

	public float viewAngle =20.0f;

	public float attackTurnTime =1.0f;

	public Vector3 attackPosition =new Vector3(0,1,0);

	public AudioClip attackSound;

	private bool isAttacking;

	private float lastAttackTime;

	private float nextPauseTime;

	private Vector3 distanceToPlayer;

	private float timeToNewDirection;

	public Transform target;

	private CharacterController characterController;
	
	public virtual IEnumerator  Start ()
	{
		if (!target)
			target = GameObject.FindWithTag ("Player").transform;
		yield return  new WaitForSeconds (idleTime);
		while (true) {
			yield return StartCoroutine (Idle ());
			yield return StartCoroutine (Attack ());
		}
	}
	
	
	public virtual IEnumerator  Idle ()
	{
		while (true) {
			// timeToNewDirection starts at 0, so the first pass waits and turns at once.
			if (Time.time > timeToNewDirection) {
				yield return  new WaitForSeconds (idleTime);
				float RandomDirection =Random.value;
				// The axis sign decides the direction of the turn. The angle is always
				// rotateSpeed, so the enemy turns 30 degrees left or right by default.
				if (Random.value > 0.5f)
					transform.Rotate (new Vector3 (0, 5, 0), rotateSpeed);
				else
					transform.Rotate (new Vector3 (0, -5, 0), rotateSpeed);
				// At a Time.time of 10 with the default of 2, the next turn comes after 12
				// seconds.
				timeToNewDirection = Time.time + directionTraveltime;
			}
			Vector3 walkForward =transform.TransformDirection(Vector3.forward);
			characterController.SimpleMove (walkForward * walkSpeed);
			distanceToPlayer = transform.position - target.position;
			// Leaving Idle hands control to Attack through the loop in Start.
			if (distanceToPlayer.magnitude < attackDistance)
				yield break;
			yield return null;
		}
	}
	
	
	public virtual IEnumerator  Attack ()
	{
		isAttacking = true;
		audio.PlayOneShot (attackSound);
		float angle =0;
		float time =0;
		Vector3 direction =new Vector3();
 
		while (angle > viewAngle || time < attackTurnTime) {
			time += Time.deltaTime;
			angle = Mathf.Abs (FacePlayer (target.position, attackRotateSpeed));
			// At 45 degrees off, (90-45)/90 = 0.5, so the enemy moves at half attackSpeed. At 90
			// degrees or more it turns in place.
			float move =Mathf.Clamp01((90 - angle) / 90);
			direction = transform.TransformDirection (Vector3.forward * attackSpeed * move);
			characterController.SimpleMove (direction);
			yield return null;
		}
		bool lostSight =false;
		while (!lostSight) {
			angle = FacePlayer (target.position, attackRotateSpeed);
			if (Mathf.Abs (angle) > viewAngle)
				lostSight = true;
			if (lostSight)
				break;
			Vector3 location =transform.TransformPoint(this.attackPosition) - target.position;
			//set off the rot animation if the AI is in the specified area.
			if (Time.time > lastAttackTime + 1 && location.magnitude < attackRadius) {
				this.SendMessage ("ROT");
				// characterController stays disabled until control() runs. lastAttackTime puts the
				// next ROT at least one second later.
				characterController.enabled=false;
				lastAttackTime = Time.time;
			}
			if (location.magnitude > attackRadius)
				break;
			CharacterController controller =characterController;
			// The chase ends when speed falls below 30% of attackSpeed, which is 2.4 with the
			// default of 8.
			if (controller.velocity.magnitude < attackSpeed * 0.3f)
				break;
			yield return null;
		}
		isAttacking = false;
	}
	
	
	public virtual float FacePlayer (Vector3 targetLocation, float rotateSpeed)
	{
		Vector3 vec =transform.InverseTransformPoint(targetLocation);
		float angle =Mathf.Atan2(vec.x, vec.z) * Mathf.Rad2Deg;
		float maxRotation =rotateSpeed * Time.deltaTime;
		float clampedAngle =Mathf.Clamp(angle, -maxRotation, maxRotation);
		// The yaw is capped at rotateSpeed * deltaTime per frame. The full signed angle is
		// returned so the caller can test it against viewAngle.
		transform.Rotate (0, clampedAngle, 0);
		return angle;
	}
	
	//re attack
	public virtual void control ()
	{
		// Reverses the ROT step: the controller is enabled again so movement can resume, and
		// "ROT_not" goes to this object's other components.
		characterController.enabled=true;
		this.SendMessage("ROT_not");
	}
	
	
	public virtual void Main ()
	{
		// characterController is assigned only here, and both Idle and Attack depend on it.
		characterController =(CharacterController) GetComponent(typeof(CharacterController));
	}
	
	
}
