using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fades an audio source in when an object named "Player" enters the trigger, and fades it out when
/// that object leaves.
/// </summary>
public class SoundsManager : MonoBehaviour
{
    public AudioSource audioSource; // Announcement / Music
    /// <summary>
    /// Fades use unscaled time, so they still run while the game is paused through timeScale.
    /// </summary>
    private float fadeDuration = 1.0f; // Fade in/out duration    

    [SerializeField] float targetVolume = 0.7f; // Adjustable target volume

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player" && audioSource != null)
        {
            // Volume is zeroed before Play so the first frame isn't heard at the target level.
            audioSource.volume = 0f;
            audioSource.Play();
            StopAllCoroutines();
            StartCoroutine(FadeIn(audioSource, fadeDuration));
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.name == "Player" && audioSource != null && audioSource.isPlaying)
        {
            StopAllCoroutines();
            StartCoroutine(FadeOut(audioSource, fadeDuration));
        }
    }

    IEnumerator FadeIn(AudioSource audioSource, float fadeDuration)
    {
        audioSource.volume = 0f;
        for (float t = 0f; t < fadeDuration; t += Time.unscaledDeltaTime)
        {
            audioSource.volume = Mathf.Lerp(0f, targetVolume, t / fadeDuration);
            yield return null;
        }
        audioSource.volume = targetVolume;
    }

    IEnumerator FadeOut(AudioSource audioSource, float fadeDuration)
    {
        for (float t = 0f; t < fadeDuration; t += Time.unscaledDeltaTime)
        {
            audioSource.volume = Mathf.Lerp(targetVolume, 0f, t / fadeDuration);
            yield return null;
        }
        audioSource.volume = 0f;
        audioSource.Stop();
        // Volume is restored after Stop. Entering or leaving stops the fade still running, so only
        // one fade drives the volume.
        audioSource.volume = targetVolume; // Reset volume for future use
    }
}
