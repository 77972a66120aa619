/*
 * Moves the character on each Jump call and switches its animation to a looping attack, and Main
 * must set characterController before Jump runs.
 */
using UnityEngine;

[System.Serializable]
public class jump_friend : MonoBehaviour
{
    public float gravity = 20f;
    public float jumpSpeed = 8f;
    Vector3 moveDirection = Vector3.zero;
    public Transform target;
    CharacterController characterController;

    public virtual void Update()
    {
    }

    public virtual void Jump()
    {
        // Gravity acts on the velocity left by the previous call, e.g. y of 8 becomes 7.6 with
        // gravity 20 and a 0.02 s frame.
        moveDirection.y -= gravity * Time.deltaTime;
        characterController.Move(moveDirection * Time.deltaTime);
        moveDirection.x = jumpSpeed * 2;
        moveDirection.y = jumpSpeed;
            print("is jumping");
            animation.Stop("EBunny_Hit");
            animation.wrapMode = WrapMode.Loop;
            animation.Play("EBunny_Attack");
    }

    public virtual void Main() {characterController = (CharacterController)GetComponent(typeof(CharacterController));}
}
