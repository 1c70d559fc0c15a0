/*
 * Runs every delegate in onClick when the object receives a click.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIButton : MonoBehaviour
{

    public List<EventDelegate> onClick = new List<EventDelegate>();
    void OnClick()
    {
        EventDelegate.Execute(onClick);
    }
}
