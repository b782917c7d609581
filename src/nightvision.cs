/*
 * Each time the component is enabled, it toggles night vision. An active flashlight is turned off,
 * with noise and green ambient light switched on; otherwise the flashlight returns with black
 * ambient light and no noise.
 */
using UnityEngine;
using UnityEngine.UI;

public class nightvision : MonoBehaviour
{
    public GameObject flashlight;
    public GameObject noise;
    public GameObject noiseclick;

    void OnEnable()
    {
        if (flashlight != null)
        {
            // activeInHierarchy is also false when a parent is inactive, which counts here as the
            // flashlight being off.
            if (flashlight.activeInHierarchy)
            {
                flashlight.SetActive(false);
                noise.GetComponent<NoiseEffect>().enabled = true;
                noiseclick.SetActive(true);
                RenderSettings.ambientLight = Color.green;
            }
            else if (!flashlight.activeInHierarchy)
            {
                flashlight.SetActive(true);
                noise.GetComponent<NoiseEffect>().enabled = false;
                noiseclick.SetActive(false);
                RenderSettings.ambientLight = Color.black;
            }
        }
        // Disabling itself lets the next enable run the toggle again.
        GetComponent<nightvision>().enabled = false;
    }
}
