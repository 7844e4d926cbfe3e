using UnityEngine;

/// <summary>
/// Has no behaviour of its own; its empty Start and Update run nothing.
/// </summary>
public class RankPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
