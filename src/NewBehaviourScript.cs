using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public Transform tf;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// True only on the press frame; tf must be assigned.
		if (Input.GetMouseButtonDown (0)) {
			Debug.Log ("fater position + " + tf.position);
		}
	}
}
