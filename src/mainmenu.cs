/*
 * Menu controller: Awake publishes it as Instance, a theme click swaps the menu panel for the
 * level panel, and closing the exit dialog shows the menu again.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public static mainmenu Instance;
	public GameObject menuPanel;
	public GameObject levelPanel;

	void Awake () {
		Instance = this;
	}

	public void CloseExitPanel () {
		menuPanel.SetActive(true);
	}

	public void Click_Thm (int thmIndex) {
		menuPanel.SetActive(false);
		levelPanel.SetActive(true);
	}
}
