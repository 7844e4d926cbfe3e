/// <summary>
/// Layer number 8, set on the player ball in the example and tests.
/// </summary>
public static class Layer
{
    public const int Player = 8; //第一个用户层
}
