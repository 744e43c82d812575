// Stand-in for the string table `ba` that the code calls (ba.ce(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ba
{
    public static string ce(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
