// Stand-in for the string table `ex` that the code calls (ex.fm(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ex
{
    public static string fm(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
