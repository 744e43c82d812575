// Stand-in for the string table `A.TBB` that the code calls (global::A.TBB.B(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
namespace A
{
    public static class TBB
    {
        public static string B(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
