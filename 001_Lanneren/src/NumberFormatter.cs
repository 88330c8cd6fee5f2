using System.Globalization;

/// <summary>
/// Numbers as the HUD shows them, with thousands separated by spaces: 12 500.
/// </summary>
public static class NumberFormatter
{
    public static string Format(int aNumber)
    {
        return aNumber.ToString("#,0", CultureInfo.InvariantCulture).Replace(',', ' ');
    }
}
