// Stand-in for the string table `az` that the code calls (az.bp(n), az.br(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class az
{
    public static string bp(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string br(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
