// Stand-in for the string table `b` that the code calls (b.q(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class b
{
    public static string q(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
