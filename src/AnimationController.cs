using UnityEngine;

/// <summary>
/// Holds the Animation that AnimationDebug reports on.
/// </summary>
[System.Serializable]
public class AnimationController : MonoBehaviour
{
	public Animation animationTarget;
}
