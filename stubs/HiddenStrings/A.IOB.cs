// Stand-in for the string table `A.IOB` that the code calls (global::A.IOB.B(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
namespace A
{
    public static class IOB
    {
        public static string B(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
