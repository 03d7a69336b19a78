using UnityEngine;

public class LightController : MonoBehaviour
{
    GameObject[] lights;
    public bool isReset;
    public float MaxLightOrbit = 6;
    public float MinLightOrbit = 1;
    float pitchValue = 1;

    //Find all of the support light objects in the array
    void Start()
    {
        // Only lights tagged when the scene starts are adjusted; each needs a LightAttractor.
        lights = GameObject.FindGameObjectsWithTag("LightAttack");
    }
    //Increases the radius of the lights around the center point
    public void IncreaseLightOrbit()
    {
        isReset = false;
        foreach (GameObject lightObject in lights)
        {
            // Steps of 1 can pass the limit: radius 5.5 becomes 6.5 when the max is 6.
            if (lightObject.GetComponent<LightAttractor>().radius < MaxLightOrbit)
            {
                Debug.Log("Test");
                lightObject.GetComponent<LightAttractor>().radius += 1;
            }
        }
    }
    /// <summary>
    /// Decreases the radius of the supporting light objects
    /// </summary>
    public void DecreaseLightOrbit()
    {
        foreach (GameObject lightObject in lights)
        {
            if (lightObject.GetComponent<LightAttractor>().radius > MinLightOrbit)
            {
                lightObject.GetComponent<LightAttractor>().radius -= 1;
            }
        }
    }
    /// <summary>
    /// Resets the radius of the supporting light object
    /// </summary>
    public void Reset()
    {
        isReset = true;
    }
    //A temporary fix for reseting the lights back to normal
    void Update()
    {
        // While reset, each light's radius drops by 1 every frame until it is at or below
        // MinLightOrbit; IncreaseLightOrbit clears the flag.
        if (isReset)
        {
            DecreaseLightOrbit();
        }
    }
}
