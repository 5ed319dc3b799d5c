using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Switches every lamp in pointLights on or off as one group; CheckLights is the only public way to
/// flip the state.
/// </summary>
public class TurnOnOffLights : MonoBehaviour
{
    [Header("Point lights")]
    public List<Light> pointLights = new List<Light>();

    private bool isLight = false;

    // Start is called before the first frame update
    void Start()
    {
        // Lamps always begin off, whatever their state in the scene.
        TurnOffPointLights(); // Turn off point lights initially
    }

    void Update()
    {
        // While on, settings are reapplied every frame, so any other change to render mode or
        // intensity is overwritten.
        if (isLight)
        {
            foreach (Light pointLight in pointLights)
            {
                if (pointLight != null && pointLight.enabled)
                {
                    SetLightSettings(pointLight);
                }
            }
        }
    }

    public void CheckLights()
    {
        if (isLight)
        {
            TurnOffPointLights();
        }
        else
        {
            TurnOnPointLights();
        }
    }

    void TurnOnPointLights()
    {
        isLight = true;
        // Unlike Update, these loops do not skip null entries, so an empty slot in the list throws
        // here.
        foreach (Light pointLight in pointLights)
        {
            pointLight.enabled = true; // Turn on the point light
            SetLightSettings(pointLight);
        }
    }

    void TurnOffPointLights()
    {
        isLight = false;
        foreach (Light pointLight in pointLights)
        {
            pointLight.enabled = false; // Turn off the point light
        }
    }

    void SetLightSettings(Light light)
    {
        if (light != null)
        {
            light.renderMode = LightRenderMode.ForcePixel; // Render as a per-pixel light
            light.intensity = 1.5f;
        }
    }
}
