using UnityEngine;
using System.Collections;

[System.Serializable]
public class finishtime : MonoBehaviour {

	public GUISkin customSkin;
	public GUISkin customSkin2;
	
	public GameObject theExplosion;
	//this starts the time at 0
	public float time = 0;
	public bool finished = false;
	public string timeString = "";
	public int score = 0;
	public int life = 3;

	void Update() {
		// Once finished is set, the clock and the gun rate both stop changing, so the end screen
		// shows the time at impact.
		if (finished == false)
		{
			//this allows time to go forward
			time += Time.deltaTime;

			//adds the format (this is just for the visuals)
			int minutes = (int)Mathf.Floor(time / 60);
			int seconds = (int)(Mathf.Floor(time) % 60);
			// Hundredths of a second, e.g. time 75.437 gives 01:15:43.
			int fraction = (int)Mathf.Floor((time-Mathf.Floor(time)) * 100); 
			timeString = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

			// this will increase rate of fire when the player scores more than 20 points
			if (score > 20) 
			{
				GameObject.Find("machinegun2012").SendMessage("upgrade");
			}
			else 
			{
				// Sent every frame, so dropping to 20 or fewer points (after reset_score) sends
				// the gun back to its normal rate.
				GameObject.Find("machinegun2012").SendMessage("downgrade");
			}
		}
	}

	// this is the end of the map when you get to the heli pad it will explode and show your score
	void OnTriggerEnter (Collider hit) {
		if(hit.tag == "friend1")
		{
			// Set before the explosion spawns so the next OnGUI switches to the end screen.
			finished = true;
			Instantiate(theExplosion, transform.position, Quaternion.identity);
		}
	}

	// This shows the boxes that contain the score, time and player lives remaining for the display.
	void OnGUI () {
		
		// This is what shows on the GUI when you have crashed into the final helipad
		if (finished == true) {
			GUI.skin = customSkin2;
			// Shows your end time
			GUI.Box(new Rect(200,150,150,170), "Your Time: " + timeString); 
			// Shows your final score
			GUI.Box(new Rect(0,150,150,170), "Your Score: " + score); 
			// OnGUI runs several times per frame while finished, so each call starts another
			// coroutine; the first to finish after ten seconds loads level 0.
			StartCoroutine(pauseGame());

		} else {
			GUI.skin = customSkin;
			// Shows your current time
			GUI.Box(new Rect(20,15,150,170), "Time" + timeString); 
			// Shows your current score
			GUI.Box(new Rect(90,15,150,170), "score: " + score);
			// Shows how many player lives you have remaining
			GUI.Box(new Rect(140,15,150,170), "life: " + life);
			GUI.skin = customSkin2;
			// This button allows you to return to the home screen.
			if(GUI.Button(new Rect(300, 12, 80, 30), "restart"))
			Application.LoadLevel("transformer2");
		}
		
		// if you die then it will restart the game
		if (life == 0) {
			// Checked with ==, so life only restarts the level at exactly zero; charlife has no
			// lower bound.
			Application.LoadLevel("transformer2");
		}
	}

	public void stop_slowm() {
		unPauseGame();
	}
	
	// While the game runs at normal speed this starts the delayed return to the first level; otherwise it restores normal game speed.
	public void doPauseToggle() {
			// Any timeScale above 0.2 counts as normal speed.
			if (Time.timeScale > 0.2f) {
				StartCoroutine(pauseGame());
			} else {
				unPauseGame();
			}
	}

	public IEnumerator pauseGame() {
		// This function puts a ten second pause on load the game
	    yield return new WaitForSeconds(10);
		
		// Index 0 is the first scene in the build settings, not "transformer2".
		Application.LoadLevel(0);
	}

	public void unPauseGame () {
		// This function resets the game time to normal.
	    Time.timeScale = 1;
	}
	
	public void scores()
	{
		//This function collects 5 points when an enemy is destroyed by the player.
		score = score + 5;	
	}
	
	public void reset_score()
	{
		//This function will reset your if your player dies.
		score = 0;
	}
	
	public void charlife()
	{
		//This function will reduce your player lives by one after each collision with an enemy object.
		life = life - 1;
	}
}
