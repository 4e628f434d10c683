/*
 * A mute toggle where on means volume 0. At start it is switched on only when the stored volume is
 * 0 or less, and each change stores 0 or 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeSetting : MonoBehaviour
{
    Settings setting;

    // Use this for initialization
    void Start()
    {
        this.setting = GameObject.Find("Settings").GetComponent<Settings>();

        if (this.setting.GetVolume() > 0)
            GetComponent<Toggle>().isOn = false;
        else
            GetComponent<Toggle>().isOn = true;
    }

    public void OnChange()
    {
        if (GetComponent<Toggle>().isOn)
            this.setting.SetVolume(0);
        else
            this.setting.SetVolume(1);
    }
}
