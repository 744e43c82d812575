// Stand-in for the string table `u` that the code calls (u.al(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class u
{
    public static string al(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
