using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class has no behaviour and the constant is not read.
/// </summary>
public class VoucherController : MonoBehaviour {

  private const string url = "http://voucher.example/api/v1/";

  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }

}
