using UnityEngine;

public class touch_drag : MonoBehaviour
{
    //The position of though which the item will be scrolled.
    public GameObject targetItem;
    //Scroll limit distance from the player's finger.
    public float horizontalLimit = 2.5f;
 	public float verticalLimit = 2.5f;
    
    //The distance within which the item be scrolled.
    private float scrollDistanceX;
    private float scrollDistanceY;
    
    private RaycastHit hit;
    private int layerMask = 260;

    // Initialization
    public virtual void Start()
    {
        scrollDistanceX = targetItem.transform.position.x;
        scrollDistanceY = targetItem.transform.position.y;
    
    	// Inverted so the raycast hits every layer except those in the original mask.
    	layerMask = ~layerMask;
    }

    public virtual void FixedUpdate()
    {
       	//Perform touch event if there is any.
    	if( Input.touchCount > 0) {
            Touch touch = Input.GetTouch(0);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			
			// Scrolls only while exactly one finger is down and its ray hits something.
			if (Physics.Raycast(ray,out hit, 50, layerMask) && Input.touchCount == 1) {
				//Gets the touch position.
				float touchDeltaPosition_X = touch.deltaPosition.x;
				float touchDeltaPosition_Y = touch.deltaPosition.y;
				
				//Scrolls the item within given range.
				scrollDistanceX = Mathf.Clamp(scrollDistanceX + (touchDeltaPosition_X * Time.deltaTime * .5f), -1 * horizontalLimit, horizontalLimit);
				scrollDistanceY = Mathf.Clamp(scrollDistanceY + (touchDeltaPosition_Y * Time.deltaTime * .5f), -1 * verticalLimit, verticalLimit);
				
				// Only x and y change; z keeps its value.
				Vector3 targetPosition = targetItem.transform.position;
				targetPosition.x = scrollDistanceX;
				targetItem.transform.position = targetPosition;
				targetPosition = targetItem.transform.position;
				targetPosition.y = scrollDistanceY;
				targetItem.transform.position = targetPosition;
			}
        }
    }
}
