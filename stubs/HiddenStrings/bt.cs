// Stand-in for the string table `bt` that the code calls (bt.cj(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class bt
{
    public static string cj(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
