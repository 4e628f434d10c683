/*
 * Each currency button registers its own click listener at start. When clicked, it writes the
 * symbol for its two-letter code into the object named "InputFieldCurrency".
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyButton : MonoBehaviour
{
    public string currency;
	
	void Start () {
        GetComponent<Button>().onClick.AddListener(OnClick);
	}

    void OnClick()
    {
        GameObject.Find("InputFieldCurrency").GetComponent<InputField>().text = this.GetSymbol(currency);
    }

    /// <summary>
    /// Unknown codes fall back to "$". The leading zeros in some symbols are kept.
    /// </summary>
    string GetSymbol(string symbol)
    {
        // Codes are matched exactly and case-sensitively, so "KH" or an empty code gets the
        // default.
        switch (symbol)
        {
            case "kh":
                return Settings.CURRENCY_KH;

            case "vn":
                return Settings.CURRENCY_VN;

            case "id":
                return Settings.CURRENCY_ID;

            case "th":
                return Settings.CURRENCY_TH;

            case "my":
                return Settings.CURRENCY_MY;

            default:
                return Settings.DFL_CURRENCY;
        }
    }
}
