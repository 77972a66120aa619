/*
 * Shows an editor-only on-screen readout of the character's velocity and of whichever animation
 * state currently carries the most weight. Start caches the sibling CharacterController and
 * AnimationController and removes this component outside the editor, while OnGUI reads both on
 * every GUI pass.
 */
using UnityEngine;

[RequireComponent(typeof(AnimationController))]
[System.Serializable]
public class AnimationDebug : MonoBehaviour
{
    AnimationController animationController;
    CharacterController character;

    public virtual void Start()
    {
        character = (CharacterController)GetComponent(typeof(CharacterController));
        animationController = (AnimationController)GetComponent(typeof(AnimationController));
       
        // Disable debugging in non-editor environments
        
        if(!Application.isEditor)
            Destroy(this);
    }

    public virtual void OnGUI()
    {
        GUI.skin.font = null;
        // Starting at zero means a state needs a positive weight to be picked, so if every weight
        // is zero no label is drawn.
        var best = 0.0f;
        AnimationState bestAnimation = null;
        foreach (AnimationState a in animationController.animationTarget) {
          if (a.weight > best) {
            best = a.weight;

            bestAnimation = a;
          }
        }

        Vector3 velocity = character.velocity;
        // The vertical part is dropped so speed is horizontal only, e.g. (3, 4, 4) gives 5.
        Vector3 velocity2D = velocity;
        velocity2D.y = 0;
        float speed = velocity2D.magnitude;
        if (bestAnimation)
          GUI.Label(new Rect(10, 70, 400, 60),
           string.Format("Vel: {5}  Speed: {0:0.000}\nAnimation: {1}\n  * weight {2:0.00}  speed {3:0.00} time {4:0.00}",
                         speed,
                         bestAnimation.name,
                         bestAnimation.weight,
                         bestAnimation.speed, 
                         bestAnimation.normalizedTime,
                         velocity));
    }
}
