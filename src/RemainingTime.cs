/// <summary>
/// The level's remaining seconds: GameLogic sets and counts them down, and ends the game at zero.
/// </summary>
public class RemainingTime
{
    public static int TimeInSeconds;
}
