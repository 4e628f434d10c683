/*
 * Lets a background option mark itself as chosen. At start it moves the shared selector onto
 * itself if the stored background matches, and a click stores the choice and asks the background
 * object to reload.
 */
using UnityEngine;

public class BackgroundSetting : MonoBehaviour
{
    public string background;

    GameObject selector;
    GameObject backgroundObject;
    Settings setting;

    private void Start()
    {
        selector = GameObject.Find("bgn-selector");
        setting = GameObject.Find("Settings").GetComponent<Settings>();
        backgroundObject = GameObject.Find("background");

        // Stored names carry a "background-" prefix, so a field of "blue" matches a stored
        // "background-blue".
        if (setting.GetBackground() == "background-" + background)
        {
            SelectMe();
        }
    }

    public void OnClick()
    {
        SelectMe();
        setting.SetBackground("background-" + background);

        backgroundObject.GetComponent<Background>().Reload();
    }

    private void SelectMe()
    {
        selector.transform.position = this.transform.position;
    }
}
