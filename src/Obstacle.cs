using UnityEngine;

public class Obstacle : MonoBehaviour
{
    private bool isTrigger;
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider other)
    {
        // This logs every entry, whatever the layer.
        Debug.LogError("istrigger");
        // Each obstacle kills only once, even when more than one player collider enters.
        if (isTrigger)
        {
            return;
        }
        if(other.gameObject.layer == Layer.Player)
        {
            isTrigger = true;
            player.Instance.Die();
        }
    }
}
