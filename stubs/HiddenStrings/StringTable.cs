// Stand-in for the string table `StringTable` that the code calls (StringTable.Get(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class StringTable
{
    public static string Get(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
