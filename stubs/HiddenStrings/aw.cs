// Stand-in for the string table `aw` that the code calls (aw.bq(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class aw
{
    public static string bq(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
