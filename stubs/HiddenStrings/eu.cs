// Stand-in for the string table `eu` that the code calls (eu.fj(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class eu
{
    public static string fj(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
