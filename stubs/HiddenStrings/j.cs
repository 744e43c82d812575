// Stand-in for the string table `j` that the code calls (j.z(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class j
{
    public static string z(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
