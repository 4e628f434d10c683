/*
 * A chip-type option that moves the shared chip selector onto itself when chosen. This happens at
 * start if the stored type matches, and on click, where it also stores its type.
 */
using UnityEngine;

public class ChipSetting: MonoBehaviour {

    public string chipType;

    GameObject selector;
    Settings setting;

    void Start()
    {
        selector = GameObject.Find("chip-selector");
        setting = GameObject.Find("Settings").GetComponent<Settings>();

        if (setting.GetChipType() == chipType)
        {
            SelectMe();
        }
    }
	
	void Update () {

	}

    public void OnClick()
    {
        SelectMe();
        setting.SetChipType(chipType);
    }

    private void SelectMe()
    {
        selector.transform.position = this.transform.position;
    }
}
