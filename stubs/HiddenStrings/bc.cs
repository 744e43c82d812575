// Stand-in for the string table `bc` that the code calls (bc.cg(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class bc
{
    public static string cg(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
