// Stand-in for the string table `ca` that the code calls (ca.cp(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ca
{
    public static string cp(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
