// Stand-in for the string table `ag` that the code calls (ag.aw(n), and ag.UC(key) by key) and that no file holds.
// It returns a placeholder made from the number ("s" + n) or key ("s" + key) alone, never the hidden text.
public static class ag
{
    public static string aw(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public static string UC(string key) => "s" + key;
}
