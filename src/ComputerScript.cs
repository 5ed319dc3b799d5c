/*
 * Moves the view between the player camera and a separate computer camera. Entering copies the
 * player camera's pose onto computerCamera, turns the player camera and movement off and sets
 * isUseComputer. Update then eases the computer camera toward viewPoint every frame. Leaving
 * clears the flag, so Update eases it back toward the player camera until newCamera is cleared. A
 * null newCamera is the idle state in which Update does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComputerScript : MonoBehaviour
{
    [SerializeField] private GameObject viewPoint;
    [SerializeField] private GameObject computerCamera;
    /// <summary>
    /// Serves both as the easing rate in Update and as the factor for the exit delay in
    /// StopUseOparation.
    /// </summary>
    float timeToSlerp = 5;
    bool isUseComputer = false;
    private GameObject newCamera;
    private void Update()
    {
        if (newCamera == null)
        {
            return;
        }
        if (isUseComputer)
        {
            // The fraction t = 5 * deltaTime moves the camera about 8% of the remaining gap per
            // frame at 60 fps, so it approaches viewPoint smoothly and never lands exactly.
            newCamera.transform.position = Vector3.Slerp(newCamera.transform.position, viewPoint.transform.position, timeToSlerp * Time.deltaTime);
            newCamera.transform.rotation = Quaternion.Slerp(newCamera.transform.rotation, viewPoint.transform.rotation, timeToSlerp * Time.deltaTime);
        }
        else
        {
            // The return rate is ten times faster, giving t ≈ 0.83 at 60 fps. At 50 fps or slower
            // t reaches 1, and Slerp clamps it, so the camera snaps straight onto the player
            // camera.
            newCamera.transform.position = Vector3.Slerp(newCamera.transform.position, PlayerBody.instance.playerCamera.transform.position, timeToSlerp * 10 * Time.deltaTime);
            newCamera.transform.rotation = Quaternion.Slerp(newCamera.transform.rotation, PlayerBody.instance.playerCamera.transform.rotation, timeToSlerp * 10 * Time.deltaTime);
        }
        // Escape turns the player camera back on, drops newCamera and marks the computer as no
        // longer in use; movement is still disabled.
        if (isUseComputer && Input.GetKeyDown(KeyCode.Escape))
        {
            isUseComputer = false;
            PlayerBody.instance.playerCamera.GetComponent<Camera>().enabled = true;
            PlayerBody.instance.DisableEnablePlayerMovement(false);
            computerCamera.SetActive(false);
            newCamera = null;
        }
    }
    public void StartStopUseComputer()
    {
        // Neither entering nor leaving is possible while the player's hands are full.
        if (PlayerBody.instance.HandsFull())
        {
            return;
        }
        if (!isUseComputer)
        {
            computerCamera.SetActive(true);
            computerCamera.transform.position = PlayerBody.instance.playerCamera.transform.position;
            computerCamera.transform.rotation = PlayerBody.instance.playerCamera.transform.rotation;
            newCamera = computerCamera;
            newCamera.GetComponent<AudioListener>().enabled = false;
            // Only the Camera component is switched off; the player camera object itself stays
            // active, so its transform remains a valid target to return to.
            PlayerBody.instance.playerCamera.GetComponent<Camera>().enabled = false;
            PlayerBody.instance.DisableEnablePlayerMovement(false);
            isUseComputer = true;
        }
        else
        {
            isUseComputer = false;
            StartCoroutine(StopUseOparation());
        }
    }

    IEnumerator StopUseOparation()
    {
        // The delay is computed once from the current frame time, for example 5 × 1/60 ≈ 0.083 s.
        // During that time Update's return branch keeps moving the camera back.
        yield return new WaitForSeconds(timeToSlerp * Time.deltaTime);
        PlayerBody.instance.playerCamera.GetComponent<Camera>().enabled = true;
        PlayerBody.instance.DisableEnablePlayerMovement(true);
        computerCamera.SetActive(false);
        newCamera = null;
    }
}
