// Stand-in for the string table `m` that the code calls (m.ac(n), m.ae(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class m
{
    public static string ac(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string ae(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
