// Stand-in for the string table `bg` that the code calls (bg.ck(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class bg
{
    public static string ck(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
