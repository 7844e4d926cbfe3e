using UnityEngine;

public class ExitGameDlg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Runs each time the dialog is activated, so the advert is requested on every opening, not
    /// only the first.
    /// </summary>
    void OnEnable()
    {
        AdControl.Instance.ShowAd(AdLocation.quit, null);
    }
	public void HandleOnclickYes()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Only hides the dialog, leaving it ready to show again.
	/// </summary>
	public void HandleOnClickNo()
	{
		gameObject.SetActive(false);
	}

}
