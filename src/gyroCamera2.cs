/*
 * Rolls the object about z to follow device tilt read from the accelerometer. This runs when the
 * saved SCREENTILT setting is on (it defaults to 1), and OnOffTilt switches it at runtime.
 */
using UnityEngine;

public class gyroCamera2 : MonoBehaviour
{
    private Vector3 normPosition;
    private bool tilten;
    void Start()
    {
        if (PlayerPrefs.GetInt("SCREENTILT", 1) == 1)
        {
            tilten = true;
        }
        else
        {
            tilten = false;
        }


        normPosition = transform.localPosition;

    }

    void Update()
    {
        if (!tilten)
        {
            return;
        }

        float pitch = Mathf.Atan2(Input.acceleration.z, Input.acceleration.y);
        float r = Mathf.Sqrt(Mathf.Pow(Input.acceleration.y, 2) + Mathf.Pow(Input.acceleration.z, 2));
        // Roll is the angle of acceleration x against the y-z magnitude: x 0.5, y -0.866 and z 0
        // give about 30 degrees, so the target z is -30.
        float roll = Mathf.Atan2(Input.acceleration.x, r);

        float x = pitch * Mathf.Rad2Deg + 180;
        float z = -roll * Mathf.Rad2Deg;

        float newZ = Mathf.LerpAngle(transform.eulerAngles.z, z, Time.deltaTime * 2.5f);

        Vector3 rotout = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, newZ);

        transform.eulerAngles = rotout;

    }

    public void OnOffTilt(bool status)
    {
        tilten = status;


        if (!tilten)
        {
            // Turning tilt off zeroes the local rotation, clearing any applied roll.
            transform.localEulerAngles = Vector3.zero;
        }

    }

}
