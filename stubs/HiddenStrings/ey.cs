// Stand-in for the string table `ey` that the code calls (ey.fn(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ey
{
    public static string fn(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
