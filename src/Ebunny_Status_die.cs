/*
 * Holds a bunny enemy's health and dead flag, and destroys its GameObject once damage brings
 * health to zero or below. Awake deactivates the whole object hierarchy at load.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Enemies/Bunny'sStateManager")]
	
public class Ebunny_Status_die : MonoBehaviour {
public float health2 = 10.0f;
public float energy = 10.0f;
private bool dead2 =false;
public Texture2D charImage2;
public CharacterController controller;
public bool start=false;
public GameObject gun; 
public virtual void  START () {
	}
	
	 virtual public void  Awake ()  { 
		gameObject.SetActiveRecursively(false);
  }


public virtual void ApplyDamage2(float damage){
controller.enabled=false;
audio.mute=true;
	
		// Once health is at or below zero further hits are ignored, though the controller and
		// audio are still switched off above.
		if(health2 <= 0){	
		return;
		}
		
		health2-=damage;
		if(!dead2 && health2 <= 0){
		health2 = 0;
		dead2 = true;		
		Die2();
		}
	
}


public virtual void  Die2 (){
	Destroy(gameObject);
}


public virtual bool IsDead2(){
return dead2;
}


public virtual Texture2D GetCharImage2(){
return charImage2;
}


public virtual void PlayEffects(){
	}
    public virtual void Main() { controller = (CharacterController) GetComponent(typeof(CharacterController)); }
}
