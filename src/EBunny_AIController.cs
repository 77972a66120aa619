/*
 * Drives an enemy toward a target found by the "Cursor" tag. It waits idleTime, then runs Attack
 * again and again. Attack first turns toward the target while moving forward, slowing as the
 * misalignment grows. It then chases while the target stays within viewAngle, and sends "IDLE"
 * when its attack point comes within attackRadius. characterController is set only in Main, so
 * Main must run before Attack moves the body.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu("Enemies/Bunny\'sAIController")]
public class EBunny_AIController : MonoBehaviour
{
	public GameObject raupe;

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

	public bool  walk=true;

	private CharacterController characterController;
	
	public virtual IEnumerator  Start ()
	{
		if (!target)
			target = GameObject.FindWithTag ("Cursor").transform;
		yield return  new WaitForSeconds (idleTime);
		while (true)
			yield return StartCoroutine (Attack ());
	}
	
	
	public virtual IEnumerator  Attack ()
	{
		isAttacking = true;
		this.SendMessage("Walk");
		audio.PlayOneShot (attackSound);
		float angle =0;
		float time =0;
		Vector3 direction =new Vector3();
 
		// angle starts at 0, so the first attackTurnTime seconds always run. After that the loop
		// continues only while the target is more than viewAngle off.
		while (angle > viewAngle || time < attackTurnTime) {
			time += Time.deltaTime;
			angle = Mathf.Abs (FacePlayer (target.position, attackRotateSpeed));
			// The forward speed fraction falls as the angle grows. At 45 degrees it is (90-45)/90
			// = 0.5, so the enemy moves at half attackSpeed. At 90 degrees or more it is 0, and
			// the enemy turns in place.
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
			if (location.magnitude < attackRadius)
				this.SendMessage("IDLE");
			// At exactly attackRadius neither this branch nor the IDLE branch fires.
			if (location.magnitude > attackRadius)
				break;
			CharacterController controller =characterController;
			// The chase ends when real speed drops below 30% of attackSpeed, for example 8 * 0.3 =
			// 2.4, as when the body is blocked.
			if (controller.velocity.magnitude < attackSpeed * 0.3f)
				break;
			yield return null;
		}
		isAttacking = false;
	}
	
	
	public virtual float FacePlayer (Vector3 targetLocation, float rotateSpeed)
	{
		Vector3 vec =transform.InverseTransformPoint(targetLocation);
		// Atan2(x, z) on the target in local space gives the signed yaw to it, positive to the
		// right. The turn is capped per frame: at 80 degrees per second and a 0.02 second frame,
		// that is 1.6 degrees. The unclamped angle is returned, so callers see how far off the
		// target still is.
		float angle =Mathf.Atan2(vec.x, vec.z) * Mathf.Rad2Deg;
		float maxRotation =rotateSpeed * Time.deltaTime;
		float clampedAngle =Mathf.Clamp(angle, -maxRotation, maxRotation);
		transform.Rotate (0, clampedAngle, 0);
		return angle;
	}
	
	
	public virtual void Main ()
	{
		characterController =(CharacterController) GetComponent(typeof(CharacterController));
	}
	
	
}
