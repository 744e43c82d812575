// Stand-in for the string table `d` that the code calls (d.s(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class d
{
    public static string s(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
