/*
 * Debug fly-camera and cheat keys: each frame moves the object along its own forward and right
 * axes from the movement axes and turns it from mouse motion, and key presses open or close candy
 * store levels or add XP.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForTest : MonoBehaviour
{
    float speed = 5;
    Vector3 vec3;
    float cameraYMove;
    float cameraXMove;

    float horizontalInput;
    float verticalInput;
    float mouseXInput;
    float mouseYInput;

    private void Update()
    {
        // Holding Left Shift doubles speed from 5 to 10, which also doubles the mouse-look turn
        // rate because the same value scales the rotation below.
        if (Input.GetKey(KeyCode.LeftShift))
        {
            speed = 10;
        }
        else
        {
            speed = 5;
        }

        transform.position += transform.forward * Input.GetAxis("Vertical") * speed * Time.deltaTime;
        transform.position += transform.right * Input.GetAxis("Horizontal") * speed * Time.deltaTime;
        float mouseX = Input.GetAxis("Mouse X");
        float mouseY = Input.GetAxis("Mouse Y");
        transform.eulerAngles += new Vector3(-mouseY * speed, mouseX * speed, 0);


        if (Input.GetKeyDown(KeyCode.M))
        {
            CandyStoreManager.instance.OpenNewSpaceLevel();
        }

        if (Input.GetKeyDown(KeyCode.N))
        {
            CandyStoreManager.instance.CloseAllSpaceLevels();
        }

        if (Input.GetKeyDown(KeyCode.K))
        {
            CandyStoreManager.instance.OpenNewDecorationLevel();
        }
        if (Input.GetKeyDown(KeyCode.J))
        {
            CandyStoreManager.instance.CloseAllDecorationsLevels();
        }

        if (Input.GetKeyDown(KeyCode.L))
        {
            // From a fresh start one press lifts level 1 to level 2 with 44 XP carried over.
            LevelManagerScript.instance.IncreaseXP(50);
        }

    }

}
