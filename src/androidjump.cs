/*
 * Switches a character between climbing and falling depending on whether a finger is on a touch
 * joystick. Update sets both looping animations to layer 1 and stores the joystick state in
 * toggleBool, and OnGUI acts on that state. While a finger is down, it plays "flying", turns off
 * the CharacterController, turns on the AI controller, draws btn1 and climbs by fly_height units
 * per second. Otherwise it draws btn2 and, when the character is not grounded, lifts any height up
 * to 20 to exactly 20, and above 20 plays "flydown" and drifts diagonally downward.
 */
using UnityEngine;

[System.Serializable]
public class androidjump : MonoBehaviour
{
	
	public Joystick flyTouchPad;
	public bool toggleBool;
	public bool fly=true;
	public GameObject butterfly;
	public Texture2D btn1;
	public Texture2D btn2;
	public Transform target;
	public Rect r = new Rect(0,0,0,0);
	public float fly_height=1;
	
	private CharacterController characterController;
	
	
	
	void Awake (){
	}
	
	
	
	void Update (){


			butterfly.animation ["flying"].layer = 1;
			butterfly.animation ["flying"].wrapMode = WrapMode.Loop;
			butterfly.animation ["flydown"].layer = 1;
			butterfly.animation ["flydown"].wrapMode = WrapMode.Loop;


		

		
		
		// toggleBool is the inverse of the touch state: it is true when no finger is down.
		if(flyTouchPad.IsFingerDown())
			toggleBool=false;
		else
			toggleBool=true;
		
		
		
	}
	
	
	
	
	void  OnGUI (){

			if (characterController.isGrounded) {
				butterfly.animation.Play("flying");
			}

		if (!toggleBool) {
			butterfly.animation.Play ("flying");
			GetComponent< CharacterController > ().enabled = false;
			GetComponent<EBunny_AIController>().enabled=true;
			float factory;float factorx;
			factory=Time.deltaTime*fly_height;
			factorx=0;
			
			// OnGUI runs once per GUI event; the climb is taken once a frame, in the repaint.
			if (Event.current.type == EventType.Repaint)
				transform.Translate(factorx,factory, factorx);
			
			
			GUI.DrawTexture(r,btn1 );
			GetComponent< CharacterController > ().enabled = false;
		}
		
		 
		if (toggleBool) {
			GUI.DrawTexture(r,btn2 );
		
			
			if (!characterController.isGrounded) {

				// Any height at or below 20 is set to exactly 20, so the y > 20 test that follows
				// fails in the same call and the descent stops there.
				if (transform.position.y <= 20) {
					butterfly.animation.Play("flying");
						
						
				

						Vector3 position = transform.position;
						position.y = 20;
						transform.position = position;
						GetComponent< CharacterController > ().enabled = false;


				}
			
			if (transform.position.y > 20)
			{

					butterfly.animation["flydown"].speed = 2.0F;
					butterfly.animation.Play("flydown");
					GetComponent< CharacterController > ().enabled = true;
					GetComponent<EBunny_AIController>().enabled=false;
					float factorz;
					float factory;float factorx;
					// At 60 fps deltaTime is about 0.0167, so each repaint moves about 1.33 on x
					// and z and -0.67 on y.
					factorz=Time.deltaTime*80;
					factory=Time.deltaTime*-40;
					factorx=Time.deltaTime*80;
					if (Event.current.type == EventType.Repaint)
						transform.Translate(factorz,factory, factorx);

				}
			}

		}

	}
	
	
	
	void Main (){
		
		// Caches the CharacterController whose isGrounded flag OnGUI reads.
		characterController = GetComponent(typeof(CharacterController)) as CharacterController;
		
	}
}
