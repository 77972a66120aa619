using UnityEngine;

/// AnimationSpeed is used to increase animation speed without affecting other script timings

[System.Serializable]
public class AnimationSpeed : MonoBehaviour
{
    public Animation animationTarget;
    public float speed = 1.0f;

    // Adjust animation speed according to speed variable
    public virtual void Start()
    {
        // Only the default clip's state changes; other clips keep their own speed.
        animationTarget[animationTarget.clip.name].speed = speed;
    }
}
