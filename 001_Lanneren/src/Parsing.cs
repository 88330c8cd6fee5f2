using System.Globalization;

/// <summary>
/// Number to text conversions that do not depend on the device locale.
/// </summary>
public static class Parsing
{
    public static string ToF2(float aValue)
    {
        return aValue.ToString("F2", CultureInfo.InvariantCulture);
    }
}
