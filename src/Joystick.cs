using UnityEngine;

/// <summary>
/// The fly pad: a screen area, in pixels from the bottom left, that a finger holds down.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Boundary touchZone = new Boundary();

	// True while a touch that has not ended lies inside touchZone.
	public virtual bool IsFingerDown ()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled
				&& touch.position.x >= touchZone.min.x && touch.position.x <= touchZone.max.x
				&& touch.position.y >= touchZone.min.y && touch.position.y <= touchZone.max.y)
				return true;
		}
		return false;
	}
}
