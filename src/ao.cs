using UnityEngine;

[System.Serializable]
public class ao : MonoBehaviour
{

		public ao (){
		}
	
		void OnCollisionEnter (Collision collisionInfo){
				// Each collision with a Bullet-tagged object destroys one object carrying that
				// tag.
				if (collisionInfo.gameObject.tag == "Bullet") {
					GameObject Heros = GameObject.FindWithTag("Bullet");
					GameObject.Destroy(Heros);
				}
		}
	
		void Main (){
		
		}
}
