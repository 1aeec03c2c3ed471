using UnityEngine;

/// <summary>
/// Has no fields or logic, so attaching it changes nothing.
/// </summary>
public class AdBudiz : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {

	}
}
