using UnityEngine;

/// <summary>
/// Alternative cycle driven by curves and gradients sampled by the day fraction 0–1.
/// </summary>
public class TestDayNight : MonoBehaviour
{
    [Header("Time Settings")]
    [Tooltip("Number of real-time seconds in a full day cycle")]
    public float dayLengthInMinutes = 1f;

    [Header("Sun Settings")]
    public Light sun;
    public Gradient sunColor;
    public AnimationCurve sunIntensity;

    [Header("Moon Settings")]
    public Light moon;
    public Gradient moonColor;
    public AnimationCurve moonIntensity;

    [Header("Other Settings")]
    public AnimationCurve globalLightIntensity;
    public Gradient skyboxTint;

    private float _timeOfDay;
    private float _dayDuration;

    private Material _skyboxMaterial;

    private void Start()
    {
        // A value of 0 makes the division in UpdateTimeOfDay produce infinity, ending each frame
        // at 0.
        _dayDuration = dayLengthInMinutes * 60f; // Convert minutes to seconds
        // Tints a copy of the RenderSettings skybox material put in its place, so the shared asset
        // keeps its tint after play stops.
        _skyboxMaterial = RenderSettings.skybox = new Material(RenderSettings.skybox);
    }


    private void Update()
    {
        UpdateTimeOfDay();
        UpdateSunAndMoon();
        UpdateLighting();
        UpdateSkybox();
    }

    private void UpdateTimeOfDay()
    {
        _timeOfDay += Time.deltaTime / _dayDuration;

        if (_timeOfDay >= 1f)
        {
            // Resets to exactly 0, dropping the overshoot beyond 1.
            _timeOfDay = 0f;
        }
    }

    private void UpdateSunAndMoon()
    {
        // Calculate sun and moon rotations
        float sunRotation = _timeOfDay * 360 - 90;
        // The moon is kept opposite the sun.
        float moonRotation = sunRotation - 180;

        sun.transform.rotation = Quaternion.Euler(new Vector3(sunRotation, 170, 0));
        moon.transform.rotation = Quaternion.Euler(new Vector3(moonRotation, 170, 0));

        // Update colors and intensities based on the curves and gradients
        sun.color = sunColor.Evaluate(_timeOfDay);
        sun.intensity = sunIntensity.Evaluate(_timeOfDay);
        moon.color = moonColor.Evaluate(_timeOfDay);
        moon.intensity = moonIntensity.Evaluate(_timeOfDay);
    }

    private void UpdateLighting()
    {
        RenderSettings.ambientIntensity = globalLightIntensity.Evaluate(_timeOfDay);
    }

    private void UpdateSkybox()
    {
        _skyboxMaterial.SetColor("_Tint", skyboxTint.Evaluate(_timeOfDay));
    }
}
