/*
 * Sets the engine sound pitch from the Rigidbody speed each frame. It also turns the car lights on
 * at night, based on DayAndNightCycle. The car drivers call TurnOnEngine and TurnOffEngine.
 */
using System.Collections.Generic;
using UnityEngine;

public class CarSounds : MonoBehaviour
{
    public float minSpeed;
    public float maxSpeed;

    //Sound
    [Header("Sounds")]
    public AudioSource carEngineSound;
    public AudioSource StartEngineCar;

    Rigidbody rb;

    public float minPitch;
    public float maxPitch;
    private float pitchFromCar;
    private float currentSpeed;

    [Header("Lights")]
    [SerializeField] public List<Light> carLights = new List<Light>();

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        TurnOffCarLights();
    }

    void Update()
    {
        EngineSounds();
        CheckTimeToLights();
    }


    void TurnOnCarLights()
    {
        foreach (Light l in carLights)
        {
            l.enabled = true;
        }
    }
    void TurnOffCarLights()
    {
        foreach (Light l in carLights)
        {
            l.enabled = false;
        }
    }

    void CheckTimeToLights()
    {
        if (DayAndNightCycle.instance != null)
        {
            // Lights are on when the hour is above 19 or below 6, and off otherwise.
            if (DayAndNightCycle.instance.currentTime > 19 || DayAndNightCycle.instance.currentTime < 6f)
            {
                TurnOnCarLights();
            }
            else
            {
                TurnOffCarLights();
            }
        }
        else
        {
            Debug.Log("The DayAndNightCycle instance is null!");
        }
    }

    public void TurnOnEngine()
    {
        // The start sound begins after 0.2 s and the running engine sound after 0.4 s.
        StartEngineCar.PlayDelayed(0.2f);
        carEngineSound.PlayDelayed(0.4f);
    }

    public void TurnOffEngine()
    {
        carEngineSound.Stop();
    }

    void EngineSounds()
    {
        currentSpeed = rb.velocity.magnitude;
        // Example: with minPitch 0.5 and speed 10, pitch becomes 0.5 + 10 / 50 = 0.7.
        pitchFromCar = rb.velocity.magnitude / 50f;
        // At exactly minSpeed or maxSpeed none of the three cases matches, and the pitch keeps its
        // previous value.
        if (currentSpeed < minSpeed)
        {
            carEngineSound.pitch = minPitch;
        }
        if (currentSpeed > minSpeed && currentSpeed < maxSpeed)
        {
            carEngineSound.pitch = minPitch + pitchFromCar;
        }
        if (currentSpeed > maxSpeed)
        {
            carEngineSound.pitch = maxPitch;
        }
    }
}
