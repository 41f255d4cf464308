/// <summary>
/// Shared constant used both as the PlayerPrefs key for the car upgrade and as a purchase id.
/// </summary>
public class GlobalConst
{
    public const string carUpgrade = "carUpgrade";
}
