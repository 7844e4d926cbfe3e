using UnityEngine;

public class JewelRoadMgr : MonoBehaviour
{
    void Awake ()
    {
        Spawner[] sps = transform.GetComponentsInChildren<Spawner>(true);
        // Exactly one spawner is picked, hidden ones included. The upper bound is exclusive, and
        // at least one Spawner child is needed.
        int rn = Random.Range(0, sps.Length);
        sps[rn].Spawner_Object();
    }

    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
