// Stand-in for the string table `fb` that the code calls (fb.fq(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class fb
{
    public static string fq(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
