// Stand-in for the string table `ax` that the code calls (ax.bn(n), ax.ca(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ax
{
    public static string bn(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string ca(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
