// Stand-in for the advert service: it shows no advert, prints each request and calls the action back.
using System;
using UnityEngine;

public enum AdLocation
{
    quit,
}

public class AdControl
{
    private static AdControl _instance;

    public static AdControl Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AdControl();
            }
            return _instance;
        }
    }

    public void ShowAd(AdLocation location, Action callback)
    {
        Debug.Log("ShowAd " + location);
        if (callback != null)
        {
            callback();
        }
    }
}
