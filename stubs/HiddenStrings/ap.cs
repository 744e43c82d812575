// Stand-in for the string table `ap` that the code calls (ap.bk(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ap
{
    public static string bk(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
