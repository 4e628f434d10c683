/*
 * Keeps an input field and the stored currency in step. The field is filled from Settings at
 * start, and each edit is written back through OnValueChanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencySetting : MonoBehaviour
{
    Settings setting;

	// Use this for initialization
	void Start () {
        this.setting = GameObject.Find("Settings").GetComponent<Settings>();

        this.SetText(this.setting.GetCurrency());
    }

    public void OnValueChanged()
    {
        this.setting.SetCurrency(this.GetText());
    }

    public void SetText(string txt)
    {
        GetComponent<InputField>().text = txt;
    }

    public string GetText()
    {
        return GetComponent<InputField>().text;
    }
}
