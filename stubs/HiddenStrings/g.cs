// Stand-in for the string table `g` that the code calls (g.ad(n), g.w(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class g
{
    public static string ad(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string w(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
