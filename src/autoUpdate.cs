/*
 * Downloads a text file at start. When its version number is above bundleVersion, shows messageBox
 * with a message picked by system language; the buttons close the box or open the store page.
 */
using UnityEngine;
using System.Collections;

public class autoUpdate : MonoBehaviour {

public int bundleVersion;
public GameObject messageBox;
public UILabel messageLB;
public string updateUrl = "http://updates.example/cd4/cd4_upd.txt";

	void Start () 
	{
		StartCoroutine(CheckUpdate());
	}

	IEnumerator CheckUpdate ()
	{
		WWW www = new WWW(updateUrl);
		// Yielding the WWW suspends the coroutine until the download completes.
		yield return www;
		if(string.IsNullOrEmpty(www.error))
		{  
			// The text is read as "version:default message:Turkish message".
			string[] parse = www.text.Split(':');
			int versionCode = System.Convert.ToInt32( parse[0]);
			if(bundleVersion < versionCode)
			{
				if(Application.systemLanguage == SystemLanguage.Turkish)
				{
					messageLB.text = parse[2];
				}
				else
				{
					messageLB.text = parse[1];
				}
				messageBox.SetActive(true);
			}
		}
	}

	public void clickClose()
	{
		messageBox.SetActive(false);
	}

	public void clickGo()
	{
		messageBox.SetActive(false);
		Application.OpenURL("market://details?id=com.example.parking_cardriver4");
	}
}
