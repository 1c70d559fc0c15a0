// Stand-in for the NGUI plug-in: the widgets' state that the game's scripts read and set. No drawing:
// a click is the host sending OnClick, a popup's choice is the host setting value and sending the
// method its scene wires.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public float alpha = 1f;
    public Color color = new Color(1, 1, 1);
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget { }

public class UITexture : UIWidget { }

public class UIPopupList : MonoBehaviour
{
    public List<string> items = new List<string>();
    public string value;
}

public class UIAnchor : MonoBehaviour
{
    public enum Side { TopLeft, TopRight }

    public Side side;
    public Vector2 relativeOffset;
}

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var del in list) del.callback();
    }
}
