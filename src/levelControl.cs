/*
 * Holds the level's panels and sound-effects flag. Crash and finish calls open the fail and finish
 * panels, ClickSetting opens the settings panel, and Awake reads sfxEn from prefs.
 */
using UnityEngine;

public class levelControl : MonoBehaviour {

	public bool sfxEn;
	public GameObject failPanel;
	public GameObject finishPanel;
	public GameObject settingPanel;

	void Awake () {
		// 0, the default, is on, as sfx stores it.
		sfxEn = PlayerPrefs.GetInt("SFX",0) == 0;
	}

	public void _OnCrash (GameObject probe) {
		failPanel.SetActive(true);
	}

	public void _OnFinish () {
		finishPanel.SetActive(true);
	}

	void ClickSetting () {
		settingPanel.SetActive(true);
	}
}
