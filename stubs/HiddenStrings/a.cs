// Stand-in for the string table `a` that the code calls (a.p(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class a
{
    public static string p(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
