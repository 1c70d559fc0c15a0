/*
 * On click, calls the method named in function on target through SendMessage.
 */
using UnityEngine;

public class bybutton : MonoBehaviour {


    public  GameObject target;
    public string function;

    void OnClick()
    {
        target.SendMessage(function);
    }
}
