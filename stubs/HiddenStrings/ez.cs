// Stand-in for the string table `ez` that the code calls (ez.fo(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ez
{
    public static string fo(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
