/*
 * Holds the coin total in a lazily created singleton. Init loads it from PlayerPrefs, and every
 * AddGold writes it back; SpendGold also goes through AddGold with a negated amount.
 */
using UnityEngine;

/// <summary>
/// 道具阵营金币管理
/// </summary>
public class GoldMgr
{
    private static GoldMgr _instance;
    private int coin = 0;

    private readonly string Key_GoldCount = "Key_GoldCount";
    public GoldMgr()
    {

    }

    public int GetCoin
    {
        get
        {
            return coin;
        }
    }

    public static GoldMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GoldMgr();
            }

            return _instance;
        }
    }
    public void Init()
    {
        coin = PlayerPrefs.GetInt(Key_GoldCount, 0);
    }

    public void AddGold(int gold)
    {
        coin += gold;
        PlayerPrefs.SetInt(Key_GoldCount, coin);
    }

    public bool SpendGold(int gold)
    {
        // With 5 coins, spending 6 returns false and leaves the total unchanged, while spending 3
        // saves 2.
        if (coin < gold)
        {
            return false;
        }
        AddGold(-gold);
        return true;
    }
}
