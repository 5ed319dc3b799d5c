using UnityEngine;
using System.Collections;

public class PlayAnimations : MonoBehaviour
{
    public Animator animator;
    public string firstAnimationName = "TTB_sitidle3";
    public string secondAnimationName = "TTB_phonesitidle";
    public float delayTime = 5f; // Time in seconds to wait before playing the second animation

    /// <summary>
    /// Runs each time the object becomes active, so the first animation plays and the second follows
    /// once after the delay.
    /// </summary>
    void OnEnable()
    {
        // Play the first animation
        animator.Play(firstAnimationName);

        // Start the coroutine to play the second animation after a delay
        StartCoroutine(PlaySecondAnimationAfterDelay());
    }

    /// <summary>
    /// Waits delayTime seconds of scaled time before switching to the second animation; a time
    /// scale of zero stalls it.
    /// </summary>
    private IEnumerator PlaySecondAnimationAfterDelay()
    {
        // Wait for the specified delay time
        yield return new WaitForSeconds(delayTime);

        // Play the second animation
        animator.Play(secondAnimationName);
    }
}
