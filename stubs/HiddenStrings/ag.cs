// Stand-in for the string table `ag` that the code calls (ag.aw(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ag
{
    public static string aw(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
