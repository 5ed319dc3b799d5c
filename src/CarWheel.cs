/*
 * Copies the wheel collider's simulated position and rotation onto this visual wheel every frame.
 */
using UnityEngine;

public class CarWheel : MonoBehaviour
{
    public WheelCollider wheel;

    Vector3 wheelPos;
    Quaternion wheelRot;
    void Update()
    {
        //Change wheel position and ratation
        wheel.GetWorldPose(out wheelPos, out wheelRot);
        transform.position = wheelPos;
        transform.rotation = wheelRot;
    }
}
