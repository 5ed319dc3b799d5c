/*
 * Pressing Y swaps between the player with its camera and the free player, enabling one side and
 * disabling the other.
 */
using UnityEngine;

public class TestManager : MonoBehaviour
{
    public GameObject player;
    public GameObject playerCamera;
    public GameObject FreePlayer;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Y))
        {
            // The direction follows the free player's state in the hierarchy, which an inactive
            // parent also turns off.
            if (FreePlayer.activeInHierarchy)
            {
                player.SetActive(true);
                playerCamera.SetActive(true);
                FreePlayer.SetActive(false);
            }
            else
            {
                FreePlayer.SetActive(true);
                player.SetActive(false);
                playerCamera.SetActive(false);
            } 
        }       
    }
}
