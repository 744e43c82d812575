// Stand-in for the string table `cf` that the code calls (cf.cu(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class cf
{
    public static string cu(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
