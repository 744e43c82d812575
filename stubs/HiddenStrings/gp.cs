// Stand-in for the string table `gp` that the code calls (gp.he(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class gp
{
    public static string he(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
