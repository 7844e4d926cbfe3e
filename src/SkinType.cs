/// <summary>
/// Read from the fifth cell of a skin row: 0 is Gold, 1 is Level.
/// </summary>
public enum SkinType
{
    Gold, //金币购买
    Level, //段位解锁
}
