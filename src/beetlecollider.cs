using UnityEngine;

[System.Serializable]
public class beetlecollider : MonoBehaviour
{

		public GameObject fruit;
		public int damage;
		public int delay = 1;
		public GameObject pickup1;
	
		/// <summary>
		/// Only colliders carrying beetle_state count, and the damage goes to the gui object's
		/// ApplyDamage, not to the beetle.
		/// </summary>
		void OnTriggerEnter (Collider collider){
		GameObject Heros = GameObject.FindWithTag("enemy");
		beetle_state health = (beetle_state) collider.GetComponent(typeof(beetle_state));
		
		if (health == null)
			return;
		               
		               // Apply damage.
		GameObject ps = GameObject.FindWithTag("gui");
		gui guitemp = (gui) ps.GetComponent(typeof(gui));
		if(guitemp== null)
			return;
		
		guitemp.ApplyDamage(damage);
		
		}
}
