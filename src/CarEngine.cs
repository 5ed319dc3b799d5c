/*
 * Loops a car along the waypoints under path. After startTime, the car is placed on the first
 * waypoint and steers toward each next one with the same rules as the delivery car. At the last
 * waypoint it brakes and switches off the engine sound. After restartTime it is teleported back to
 * the start and drives again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarEngine : MonoBehaviour
{
    //Time to begin car run
    [Header("Time To Start Move (s)")]
    public float startTime;
    public float restartTime;

    //Path
    [Header("Path")]
    public Transform path;

    //Wheel Collider
    [Header("Wheel Collider")]
    public WheelCollider wheel_FR_Collider;
    public WheelCollider wheel_FL_Collider;

    //Car Elentemtn
    [Space(20)]
    [Header("Car Elemants")]
    public float maxSteerAngle = 65f;
    public float maxMotorTorque = 100f;
    public float maxSpeed = 15f;

    //Private
    [Header("Private Var")]
    [SerializeField] private int targetPointIndex;
    [SerializeField] private float currentSpeed;
    /// <summary>
    /// False until the first ManagerCarMove finishes, and during each wait at the end of the path.
    /// </summary>
    [SerializeField] private bool move;

    void Start()
    {
        StartCoroutine(ManagerCarMove(startTime));
    }

    void FixedUpdate()
    {
        if (move)
        {
            ApplaySteering();
            Drive();

            RefreshPointTarget();
        }
    }

    private void ApplaySteering()
    {
        Vector3 relativeVector = transform.InverseTransformPoint(path.GetChild(targetPointIndex).position);
        float newSteer = (relativeVector.x / relativeVector.magnitude) * maxSteerAngle;

        wheel_FR_Collider.steerAngle = newSteer;
        wheel_FL_Collider.steerAngle = newSteer;
    }

    private void Drive()
    {
        currentSpeed = 2 * Mathf.PI * wheel_FR_Collider.radius * wheel_FR_Collider.rpm * 60 / 1000;

        if (currentSpeed < maxSpeed)
        {
            wheel_FR_Collider.motorTorque = maxMotorTorque;
            wheel_FL_Collider.motorTorque = maxMotorTorque;

            wheel_FR_Collider.brakeTorque = 0;
            wheel_FL_Collider.brakeTorque = 0;
        }
        else
        {
            wheel_FR_Collider.motorTorque = 0;
            wheel_FL_Collider.motorTorque = 0;
        }
    }

    private void RefreshPointTarget()
    {
        if (Vector3.Distance(transform.position, path.GetChild(targetPointIndex).position) < 4f)
        {
            // At the last waypoint the car stops instead of wrapping round, and a new start is
            // scheduled.
            if (targetPointIndex >= path.childCount - 1)
            {
                move = false;
                StopCar();

                transform.GetComponent<CarSounds>().TurnOffEngine();

                StartCoroutine(ManagerCarMove(restartTime));
            }
            else
            {
                targetPointIndex++;
            }
        }
    }

    void StopCar()
    {
        wheel_FR_Collider.brakeTorque = 1000;
        wheel_FL_Collider.brakeTorque = 1000;
    }

    IEnumerator ManagerCarMove(float time)
    {
        yield return new WaitForSeconds(time);

        transform.GetComponent<CarSounds>().TurnOnEngine();

        // Waypoint 0 is then within 4 units, so the next FixedUpdate moves the target on to
        // waypoint 1.
        transform.position = path.GetChild(0).position;
        transform.rotation = path.GetChild(0).rotation;
        // The 1000 brakeTorque from StopCar stays until Drive releases it on the first FixedUpdate
        // below maxSpeed.
        move = true;
        targetPointIndex = 0;
    }
}
