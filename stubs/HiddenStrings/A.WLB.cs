// Stand-in for the string table `A.WLB` that the code calls (global::A.WLB.B(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
namespace A
{
    public static class WLB
    {
        public static string B(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
