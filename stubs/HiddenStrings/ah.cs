// Stand-in for the string table `ah` that the code calls (ah.ax(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ah
{
    public static string ax(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
