// Stand-in for the string table `bd` that the code calls (bd.bt(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class bd
{
    public static string bt(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
