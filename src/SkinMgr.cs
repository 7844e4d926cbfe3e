/*
 * Lazily created singleton with one unlock flag per skin. LoadSkinStatus needs Launch.Instance's
 * skin table loaded first, sizes the array by its skin count, and reads each flag from PlayerPrefs
 * by index, 0 if unset.
 */
using UnityEngine;

/// <summary>
/// 皮肤解锁状态管理
/// </summary>
public class SkinMgr
{
    private static SkinMgr _instance;
    public int[] skinStatus; //0 未解锁, 1 已解锁

    private readonly string Key_SkinStatus = "Key_SkinStatus_";

    public static SkinMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SkinMgr();
            }

            return _instance;
        }
    }

    public void LoadSkinStatus()
    {
        skinStatus = new int[Launch.Instance._skinConfig.GetSkinNum()];
        for (int i = 0; i < skinStatus.Length; i++)
        {
            skinStatus[i] = PlayerPrefs.GetInt(Key_SkinStatus + i, 0);
        }
    }
}
