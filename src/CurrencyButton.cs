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
    /// Unknown codes fall back to "$". The leading zeros in some symbols are kept as written.
    /// </summary>
    string GetSymbol(string symbol)
    {
        switch (symbol)
        {
            case "kh":
                return "00៛";

            case "vn":
                return "000₫";

            case "id":
                return "000Rp";

            case "th":
                return "฿";

            case "my":
                return "RM";

            default:
                return "$";
        }
    }
}
