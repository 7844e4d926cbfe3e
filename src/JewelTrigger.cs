/*
 * Collects a jewel when a collider on the player layer enters: it plays the sound, adds one saved
 * coin, calls player.Instance.AddCoinTrigger(1) and hides mode.
 */
using UnityEngine;

public class JewelTrigger : MonoBehaviour
{
    public GameObject mode;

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
        // After the first collection, later entries are ignored.
        if(isTrigger)
        {
            return;
        }
        if (other.gameObject.layer == Layer.Player)
        {
            SoundManager.Instance.PlaySound(SoundType.eatJewel);
            isTrigger = true;
            GoldMgr.Instance.AddGold(1); 
            Debug.LogError("jewel");
            player.Instance.AddCoinTrigger(1);  
            mode.SetActive(false);
        }
    }
}
