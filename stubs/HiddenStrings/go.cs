// Stand-in for the string table `go` that the code calls (go.hd(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class go
{
    public static string hd(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
