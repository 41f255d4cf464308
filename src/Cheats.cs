/// <summary>
/// Static version string and flag, reachable from any script without an instance.
/// </summary>
public class Cheats
{
    public static string version;
    public static bool isGetVersion;
}
