using UnityEngine;

[System.Serializable]
public class count : MonoBehaviour
{
	public Texture2D[]	image;
	public Rect	position =new Rect(Screen.width-10,Screen.height-10,10,10);
	public int	indx;
	
	
	public virtual void count_checkpoints ()
	{
		indx++;
	}
	
	
	public virtual void OnGUI ()
	{
		// Shows picture image[indx - 1], so each count_checkpoints call advances one picture;
		// before the first checkpoint there is none.
		if (indx > 0)
			GUI.DrawTexture (position, image [indx - 1]);
	}
	
	
}
