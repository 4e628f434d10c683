using UnityEngine;

/// <summary>
/// No behaviour yet; presumably marks bet sheet objects.
/// </summary>
public class BetSheet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
