/*
 * Reports the car's collisions to the level manager: hitting a "probe"-tagged object reports a
 * crash with that object, and entering a "finish" trigger reports the finish and tells the car
 * component.
 */
using UnityEngine;

public class CarPlay : MonoBehaviour
{
    public levelControl LVC;
    public GameObject mainCam;

    void invokeStart()
    {
        LVC = GameObject.Find("LevelManager").GetComponent<levelControl>();
    }

    void Start()
    {
        mainCam = GameObject.Find("Main Camera");
        // The level manager is looked up 0.3 seconds after Start. The collision handlers and
        // getSFX rely on that lookup having already run.
        Invoke("invokeStart", 0.3f);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "probe")
        {
            LVC._OnCrash(collision.gameObject);
        }
    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "finish")
        {
            LVC._OnFinish();
            GetComponent<car>().onfinish();
        }
    }

    public bool getSFX()
    {
        return LVC.sfxEn;
    }


}
