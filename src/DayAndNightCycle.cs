/*
 * Runs a 24-hour game clock, held in currentTime as hours, that drives the clock text, the sun's
 * angle, colour and shadows, the blend between a day and a night skybox, and the street lights and
 * sounds. Update advances the clock and picks whether the text shows the live time or a fixed 8:00
 * PM. It raises a sleep alert in the last minute before 20:00, then refreshes the text, lighting
 * and skybox rotation. Outside 8:00 to 20:00 the clock stops advancing, so it holds at 20:00 until
 * other code sets currentTime back into that range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;

public class DayAndNightCycle : MonoBehaviour
{
    public static DayAndNightCycle instance;

    /// <summary>
    /// Game hours added per real second; with the default 0.008 the twelve hours from 8:00 to 20:00
    /// take 1500 seconds.
    /// </summary>
    public float dayTimeSpeed = 0.008f;
    public float nightTimeSpeed = 0.1f;

    [Header("Time Settings")]
    [Range(0, 24f)]
    public float currentTime = 0f;
    /// <summary>
    /// Chosen at the end of each Update, so a frame advances the clock at the speed picked on the
    /// previous frame; it starts at 0, so the first frame does not move the clock.
    /// </summary>
    float timeSpeed = 0f;

    [Header("Time Data")]
    [SerializeField] TMPro.TMP_Text timeData;
    [SerializeField] TMPro.TMP_Text timeDataInComputer;

    [Header("Light Setting")]
    [SerializeField] Light directionalLight;

    [SerializeField] Material daySkybox;
    [SerializeField] Material nightSkybox;

    [SerializeField] float maxIntensity = 1;
    [SerializeField] float minIntensity = 0;

    [SerializeField] float rotationSpeed = 0.3f;

    [SerializeField]
    public List<Light> StreetLights = new();

    [SerializeField]
    public List<GameObject> StreetSounds = new();

    /// <summary>
    /// Recomputed each frame from currentTime; while it is true the clock does not advance and the
    /// text reads 8:00 PM.
    /// </summary>
    public bool isDisplayingFixedTime = false;

    private void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        // Every session starts at 8:00 with the street lights off, and the two skybox exposures
        // below are set to the full-day state.
        currentTime = 8;
        TurnOffPointLights();
        if (PlayerUI.instance != null)
        {
            PlayerUI.instance.CloseSleepAlert();
        }

        daySkybox.SetFloat("_Exposure", 1.0f);
        nightSkybox.SetFloat("_Exposure", 0.0f);
    }

    void Update()
    {
        if (!isDisplayingFixedTime)
        {
            currentTime += Time.deltaTime * timeSpeed;

            if (currentTime >= 24f)
            {
                currentTime = 0f;
            }
        }

        if (currentTime >= 20f)
        {
            isDisplayingFixedTime = true;
        }
        else if (currentTime < 8f)
        {
            isDisplayingFixedTime = true;
        }
        else
        {
            isDisplayingFixedTime = false;
        }

        // True for every frame in the 19:59 minute, so the alert coroutine starts only while the
        // alert is not already shown.
        if (CheckFor8PM() && !PlayerUI.instance.alertSleepObject.activeSelf)
        {
            StartCoroutine(RunAlertSleep());
        }

        UpdateTimeData();

        UpdateLighting();
        SkyboxRotation();

        timeSpeed = currentTime >= 7 && currentTime < 20 ? dayTimeSpeed : nightTimeSpeed;
        // Shadows are off from 18:00 to 20:00 and soft at all other hours; each assignment is
        // guarded so it happens only when the mode actually changes.
        if (currentTime >= 18f && currentTime < 20f)
        {
            if (directionalLight.shadows != LightShadows.None)
            {
                directionalLight.shadows = LightShadows.None;
            }
        }
        else
        {
            if (directionalLight.shadows != LightShadows.Soft)
            {
                directionalLight.shadows = LightShadows.Soft;
            }
        }
    }
    void TurnOnCitySounds()
    {
        foreach (GameObject Sound in StreetSounds)
        {
            Sound.SetActive(true);
        }
    }


    void TurnOffCitySounds()
    {
        foreach (GameObject Sound in StreetSounds)
        {
            Sound.SetActive(false);
        }
    }

    void UpdateTimeData()
    {
        string period;
        // Example: 13.5 gives hour 13 and minutes 30, shown as 1:30 PM; 0.25 gives 12:15 AM, since
        // hour 0 becomes 12.
        int hour = Mathf.FloorToInt(currentTime);
        int minutes = Mathf.FloorToInt((currentTime % 1) * 60);

        if (isDisplayingFixedTime)
        {
            // Shows 8:00 PM for every fixed-time hour, including those before 8:00 in the morning.
            timeData.text = "8:00 PM";
            timeDataInComputer.text = "8:00 PM";
        }
        else
        {
            if (hour >= 12)
            {
                period = "PM";
                if (hour > 12)
                {
                    hour -= 12;
                }
            }
            else
            {
                period = "AM";
                if (hour == 0)
                {
                    hour = 12;
                }

            }

            string time = string.Format("{0}:{1:00} {2}", hour, minutes, period);

            if (timeData != null && timeDataInComputer != null)
            {
                timeData.text = time;
                timeDataInComputer.text = time;
            }
        }


    }

    public bool CheckFor8PM()
    {
        // True only while currentTime lies in [19 + 59/60, 20); for example, 19.99 gives minutes
        // floor(0.99 × 60) = 59.
        int hour = Mathf.FloorToInt(currentTime);
        int minutes = Mathf.FloorToInt((currentTime % 1) * 60);
        string period = (currentTime >= 12 && currentTime < 24) ? "PM" : "AM";

        if (hour == 19 && minutes == 59 && period == "PM")
        {
            return true;
        }
        return false;
    }

    private IEnumerator RunAlertSleep()
    {
        PlayerUI.instance.ActiveSleepAlert();

        // The alert stays up for 30 seconds of scaled game time before this closes it.
        yield return new WaitForSeconds(30);

        PlayerUI.instance.CloseSleepAlert();
    }

    private void OnApplicationQuit()
    {
        // The skyboxes are material assets, so exposure written at runtime can otherwise stay on
        // the day skybox asset after quitting.
        daySkybox.SetFloat("_Exposure", 1.0f);
    }

    void TurnOnPointLights()
    {
        foreach (Light l in StreetLights)
        {
            l.enabled = true;
        }
    }

    void TurnOffPointLights()
    {
        foreach (Light l in StreetLights)
        {
            l.enabled = false;
        }
    }

    void SkyboxRotation()
    {
        // Only the day skybox is turned; at the default 0.3 degrees per second a full turn takes
        // 1200 seconds.
        float rotation = daySkybox.GetFloat("_Rotation") + rotationSpeed * Time.deltaTime;
        rotation = Mathf.Repeat(rotation, 360);  // Keeps the rotation within 0-360 degrees.
        daySkybox.SetFloat("_Rotation", rotation);
    }


    void UpdateLighting()
    {
        // Maps the clock onto the sun's pitch: 6:00 gives 0, 12:00 gives 90 with the light
        // pointing straight down, 18:00 gives 180 and midnight gives -90.
        float rotationAngle = (currentTime / 24f) * 360f - 90f;
        directionalLight.transform.rotation = Quaternion.Euler(new Vector3(rotationAngle, 0, 0));

        // Night branch covers 19:00–7:00, so street lights switch on an hour into the 18:00 dusk
        // blend; the day branch does the blend's first hour.
        if (currentTime >= 19f || currentTime < 7f)
        {
            // transition to night ******************************
            try
            {
                // Runs on every night frame, so the lights and sounds are switched each frame
                // rather than once; a missing list entry throws, which is logged, and the later
                // call in the block is skipped.
                TurnOnPointLights();
                TurnOffCitySounds();
            }
            catch (System.Exception e)
            {

                Debug.Log("Error in Lights or Sounds " + e);
            }

            // transition to night ******************************

            RenderSettings.fogDensity = 0.003f;
            // Fog density is set only in this branch; from 6:00 to 7:00 neither case below
            // matches, so only the colour, fog, lights and sounds change and the exposures keep
            // their last values.
            directionalLight.color = new Color(0.4f, 0.4f, 0.7f); // This could be a midnight blue color or something similar

            if (currentTime >= 18f && currentTime < 20f)
            {
                // Transition to night
                float transitionFactor = (currentTime - 18f) / 2f; // 2-hour transition
                // Reached here only from 19:00 to 20:00; at 19:30 the factor is 0.75, giving day
                // exposure 0.25, night exposure 0.75 and ambient 0.475.
                float exposureValue = Mathf.Lerp(1.0f, 0.0f, transitionFactor);

                daySkybox.SetFloat("_Exposure", exposureValue);
                nightSkybox.SetFloat("_Exposure", 1.0f - exposureValue);

                RenderSettings.ambientIntensity = Mathf.Lerp(1, 0.3f, transitionFactor); // Explicitly lerping the ambient intensity
                directionalLight.intensity = Mathf.Lerp(maxIntensity, minIntensity * 1.5f, transitionFactor);
            }
            else if ((currentTime >= 20f) || (currentTime < 6f))
            {
                // Night
                daySkybox.SetFloat("_Exposure", 0.0f);
                nightSkybox.SetFloat("_Exposure", 1.0f);
                // With the default minIntensity of 0, the night sun intensity set below is 0.
                RenderSettings.ambientIntensity = 0.3f;
                directionalLight.intensity = minIntensity * 1.5f;




            }
        }
        else
        {
            // transition to day ******************************
            try
            {
                TurnOffPointLights();
                TurnOnCitySounds();
            }
            catch (System.Exception e)
            {

                Debug.Log("Error in Lights or Sounds " + e);
            }

            // transition to day ******************************



            if (currentTime >= 6f && currentTime < 8f)
            {
                // Transition back to day
                float transitionFactor = (currentTime - 6f) / 2f; // 2-hour transition
                // From 6:00 the factor rises from 0 to 1 over two hours; at 7:00 it is 0.5, giving
                // both exposures 0.5 and ambient 0.5. Only 7:00 to 8:00 reaches this case, since
                // earlier hours take the night branch.
                float exposureValue = Mathf.Lerp(0.0f, 1.0f, transitionFactor);

                daySkybox.SetFloat("_Exposure", exposureValue);
                nightSkybox.SetFloat("_Exposure", 1.0f - exposureValue);

                directionalLight.color = Color.white;
                RenderSettings.ambientIntensity = Mathf.Lerp(0.3f, 0.7f, transitionFactor); // Explicitly lerping the ambient intensity
                directionalLight.intensity = Mathf.Lerp(minIntensity * 1.5f, maxIntensity, transitionFactor);


            }
            else if (currentTime >= 8f && currentTime < 18f)
            {
                daySkybox.SetFloat("_Exposure", 1.0f);
                nightSkybox.SetFloat("_Exposure", 0.0f);
                RenderSettings.ambientIntensity = 0.7f;
                directionalLight.color = Color.white;
                directionalLight.intensity = maxIntensity;

            }
            else
            {
                // The first hour of the 18:00 dusk blend of sky and sun, which the night branch
                // carries on from 19:00; the ambient light keeps its day value until then.
                float transitionFactor = (currentTime - 18f) / 2f; // 2-hour transition
                // At 18:30 the factor is 0.25, so day exposure is 0.75 and night exposure is 0.25.
                float exposureValue = Mathf.Lerp(1.0f, 0.0f, transitionFactor);

                daySkybox.SetFloat("_Exposure", exposureValue);
                nightSkybox.SetFloat("_Exposure", 1.0f - exposureValue);
                directionalLight.intensity = Mathf.Lerp(maxIntensity, minIntensity * 1.5f, transitionFactor);
            }
        }
    }


}
