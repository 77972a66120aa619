/*
 * Tracks a beetle's health. ApplyDamage stops the animation, disables the CharacterController and
 * subtracts the damage, and at zero or below it clamps health to 0 and starts Die.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class beetle_state : MonoBehaviour
{

	public float health = 10.0f;// Start with full health.
	public CharacterController controller;
	public void Walk(){

	}
	public void IDLE(){

	}

	public void ApplyDamage(float damage){
		animation.Stop();
		gameObject.GetComponent< CharacterController > ().enabled = false;
		health -= damage;
		// For example, health 10 with damage 12 gives -2, which is clamped to 0.
		if(health <= 0){
			health = 0;
			StartCoroutine(Die());
		}
	}
	
	
	
	public IEnumerator Die(){
		// After half a second, if a checkpoint is active, the controller is re-enabled and moved
		// 0.5 above it.
		yield return new WaitForSeconds(0.5f);
		if(CheckPoint.isActivePt){
			gameObject.GetComponent< CharacterController > ().enabled = true;
			controller.transform.position = CheckPoint.isActivePt.transform.position;
			Vector3 position = controller.transform.position;
			position.y = controller.transform.position.y+0.5f;
			controller.transform.position = position;

		}

	}
	
	
	
	void Main (){
		
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
		
		
	}
}
