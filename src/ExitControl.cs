/*
 * Handles the quit-confirmation panel: Escape while the panel is open, or the yes button, exits
 * the app, and the no button hides the panel and notifies the main menu.
 */
using UnityEngine;

public class ExitControl : MonoBehaviour
{
    public GameObject panel;
    public static ExitControl Instance;

    void Awake()
    {
        // Each Awake overwrites Instance, so other scripts reach the most recently woken copy.
        Instance = this;
    }

    void Update()
    {
        if (panel.activeSelf && Input.GetKeyUp(KeyCode.Escape))
        {
            clickYES();
        }

    }

    public void OpenPanel()
    {
        panel.SetActive(true);
    }
    public void clickYES()
    {
        Application.Quit();
    }
    public void clickNO()
    {
        mainmenu.Instance.CloseExitPanel();
        panel.SetActive(false);
    }

}
