// Stand-in for the string table `ay` that the code calls (ay.bs(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ay
{
    public static string bs(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
