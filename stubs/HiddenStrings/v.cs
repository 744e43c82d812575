// Stand-in for the string table `v` that the code calls (v.ak(n), v.am(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class v
{
    public static string ak(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string am(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
