/*
 * Awake publishes the instance as Instance; the pillar test turns only while isPlaying is true,
 * and LoadingData restores historyMaxLevel from PlayerPrefs, 0 when nothing was saved.
 */
using UnityEngine;

public class SceneControl : MonoBehaviour
{
    public static SceneControl Instance;
    public bool isPlaying;
    public int historyMaxLevel; //历史最高段位

    private readonly string Key_HistoryMaxLevel = "Key_HistoryMaxLevel";

    void Awake()
    {
        Instance = this;
    }

    public void LoadingData()
    {
        historyMaxLevel = PlayerPrefs.GetInt(Key_HistoryMaxLevel, 0);
    }
}
