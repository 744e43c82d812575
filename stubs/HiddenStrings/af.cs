// Stand-in for the string table `af` that the code calls (af.av(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class af
{
    public static string av(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
