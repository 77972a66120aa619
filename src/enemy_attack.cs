/*
 * Drives an enemy that wanders until its target is near and then turns and charges at it. Start
 * finds an object tagged fruit if no target is set, waits idleTime, then loops forever: it runs
 * Idle to completion and then Attack. Both attack phases use FacePlayer to turn gradually and read
 * the remaining angle.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
[AddComponentMenu("Enemies/Bunny\'sAIController")]
public class enemy_attack : MonoBehaviour
{
    public float walkSpeed = 3;
    public float rotateSpeed = 30;
    public float attackSpeed = 8;
    public float attackRotateSpeed = 80;
    public float directionTraveltime = 2;
    public float idleTime = 1.5f;
    public float attackDistance = 15;
    public int damage = 1;
    public float attackRadius = 2.5f;
    public float viewAngle = 20;
    public float attackTurnTime = 1;
    public Vector3 attackPosition = new Vector3(0, 1, 0);
    public AudioClip attackSound;
    public Transform target;
    private bool isAttacking;
    private float lastAttackTime;
    private float nextPauseTime = 0;
    private Vector3 distanceToPlayer;
    private float timeToNewDirection;
    private CharacterController characterController;

    public virtual IEnumerator Start()
    {
        if (!target)
            target = GameObject.FindWithTag("fruit").transform;
        yield return new WaitForSeconds(idleTime);
        while (true)
        {
            yield return StartCoroutine(Idle());
            yield return StartCoroutine(Attack());
        }
    }

    public virtual IEnumerator Idle()
    {
        while (true)
        {
            // Every directionTraveltime seconds the enemy pauses for idleTime, then turns
            // rotateSpeed degrees about the up axis, left or right at random.
            if (Time.time > timeToNewDirection)
            {
                yield return new WaitForSeconds(idleTime);
                float RandomDirection = UnityEngine.Random.value;
                if (UnityEngine.Random.value > 0.5f)
                    transform.Rotate(new Vector3(0, 5, 0), rotateSpeed);
                else
                    transform.Rotate(new Vector3(0, - 5, 0), rotateSpeed);
                timeToNewDirection = Time.time + directionTraveltime;
            }
            Vector3 walkForward = transform.TransformDirection(Vector3.forward);
            characterController.SimpleMove(walkForward * walkSpeed);
            // Coming within attackDistance of the target ends Idle, so Start moves on to Attack.
            distanceToPlayer = transform.position - target.position;
            if (distanceToPlayer.magnitude < attackDistance)
            {
                yield break;
            }
            else
            {
                yield return null;
            }
        }
    }

    public virtual IEnumerator Attack()
    {
        isAttacking = true;
        audio.clip = attackSound;
        audio.Play();
        float angle = 0;
        float time = 0;
        Vector3 direction = default(Vector3);
        // The turn phase lasts at least attackTurnTime seconds and goes on until the target is
        // within viewAngle degrees.
        while (angle > viewAngle || time < attackTurnTime)
        {
            time += Time.deltaTime;
            angle = Mathf.Abs(FacePlayer(target.position, attackRotateSpeed));
            // Speed falls as the angle grows: facing the target gives full attackSpeed, 45 degrees
            // gives half, and 90 or more gives none.
            float move = Mathf.Clamp01((90 - angle) / 90);
            direction = transform.TransformDirection(Vector3.forward * attackSpeed * move);
            characterController.SimpleMove(direction);
            yield return null;
        }
        bool lostSight = false;
        // The charge ends on the first frame the target leaves viewAngle, moves beyond
        // attackRadius, or the controller slows below 30 percent of attackSpeed.
        while (!lostSight)
        {
            angle = FacePlayer(target.position, attackRotateSpeed);
            if (Mathf.Abs(angle) > viewAngle)
                lostSight = true;
            if (lostSight)
            {
                break;
            }
            // attackPosition is a local offset, so range is measured from that point rather than
            // from the pivot.
            Vector3 location = transform.TransformPoint(attackPosition) - target.position;
            // Records a hit in range at most once per second.
            if (Time.time > lastAttackTime + 1 && location.magnitude < attackRadius)
                lastAttackTime = Time.time;
            if (location.magnitude > attackRadius)
            {
                break;
            }
            if (characterController.velocity.magnitude < attackSpeed * 0.3f)
            {
                break;
            }
            yield return null;
        }
        isAttacking = false;
    }

    public virtual float FacePlayer(Vector3 targetLocation, float rotateSpeed)
    {
        // Atan2(x, z) in local space gives the signed yaw from forward, positive to the right. The
        // turn is capped at rotateSpeed degrees per second, so 80 at 60 fps turns about 1.33
        // degrees per frame.
        Vector3 local = transform.InverseTransformPoint(targetLocation);
        float angle = Mathf.Atan2(local.x, local.z) * Mathf.Rad2Deg;
        float max = rotateSpeed * Time.deltaTime;
        float ammount = Mathf.Clamp(angle, - max, max);
        transform.Rotate(0, ammount, 0);
        return angle;
    }

    public virtual void throw_bomb()
    {
        Vector3 position = gameObject.transform.position;
        Vector3 tmp = position;
        tmp.x+= 0;
        tmp.y+= -1;
        tmp.z+= 1;
    }

    public virtual void Main()
    {
        // Caches the CharacterController that Idle and Attack move with SimpleMove.
        characterController = (CharacterController)GetComponent(typeof(CharacterController));
    }
}
