// Stand-in for the string table `fs` that the code calls (fs.gh(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class fs
{
    public static string gh(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
