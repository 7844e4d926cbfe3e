/*
 * Ball state shared through Instance, set in Awake. Die sets the Die state and clears
 * SceneControl's isPlaying, so a SceneControl must exist by then; AddCoinTrigger adds to this
 * round's jewel tally.
 */
using UnityEngine;

public enum PlayerState
{
    Idle,
    Die,
}

/// <summary>
/// 玩家小球
/// </summary>
public class player : MonoBehaviour
{
    public static player Instance;
    public PlayerState state = PlayerState.Idle;
    public int coinTrigger; //本局吃到的金币

    void Awake()
    {
        Instance = this;
    }

    public void Die()
    {
        state = PlayerState.Die;
        SceneControl.Instance.isPlaying = false;
    }

    public void AddCoinTrigger(int coin)
    {
        coinTrigger += coin;
    }
}
