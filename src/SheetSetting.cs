/*
 * A bet-sheet option identified by its object name. At start it moves the sheet selector onto
 * itself if that name is stored, and a click stores the name and selects it.
 */
using UnityEngine;

public class SheetSetting : MonoBehaviour
{
    GameObject selector;
    Settings setting;

    void Start()
    {
        selector = GameObject.Find("sheet-selector");

        setting = GameObject.Find("Settings").GetComponent<Settings>();

        if (this.name == setting.GetBetsheet())
        {
            SelectMe();
        }
    }

    public void OnClick()
    {
        SelectMe();
        setting.SetBetsheet(this.name);
    }

    private void SelectMe()
    {
        selector.transform.position = this.transform.position;
    }
}
