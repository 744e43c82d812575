// Stand-in for the string table `ai` that the code calls (ai.ay(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class ai
{
    public static string ay(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
