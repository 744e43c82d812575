// Stand-in for the string table `StringResources` that the code calls (StringResources.Get(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class StringResources
{
    public static string Get(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
