using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Launch : MonoBehaviour
{
    public GameObject sceneStart;

    public static Launch Instance;
    public static bool isFirstEnterGame = true;

    public SkinConfig _skinConfig;
    public SkinImageConfig _skinImageConfig;

    private readonly string Key_FirstEnterGame = "Key_FirstEnterGame";
    void Awake()
    {
        Instance = this;
    }
    // Use this for initialization
    IEnumerator Start ()
    {
        // The start screen only appears after all loading has finished.
        yield return StartCoroutine(LoadingData());
        sceneStart.gameObject.SetActive(true);
    }

    IEnumerator LoadingData()
    {
        // A 1 is saved on the first launch, so the flag is only true until the next launch.
        if (PlayerPrefs.GetInt(Key_FirstEnterGame, 0) == 0)
        {
            PlayerPrefs.SetInt(Key_FirstEnterGame, 1);
            isFirstEnterGame = true;
        }
        else
        {
            isFirstEnterGame = false;
        }
        // Each yield moves the next loading step to a later frame.
        yield return null;

        SceneControl.Instance.LoadingData();
        yield return null;

        GoldMgr.Instance.Init();
        // The skin table and skin images are deserialized first, and skin status is loaded a frame later.
        _skinConfig.Deserialize();
        _skinImageConfig.Deserialize();
        yield return null;
        SkinMgr.Instance.LoadSkinStatus();
    }
	// Update is called once per frame
	void Update ()
    {
	}
}
