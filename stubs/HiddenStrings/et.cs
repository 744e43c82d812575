// Stand-in for the string table `et` that the code calls (et.fi(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class et
{
    public static string fi(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
