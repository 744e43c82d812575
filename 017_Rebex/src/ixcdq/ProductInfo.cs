/*
 * Returns a new product descriptor for the Telnet component on each call, built only from fixed
 * values.
 */
namespace ixcdq
{
    internal static class ProductInfo
    {
        public static Rebex.dmvsj GetProductInfo()
        {
            // The number 9709 matches the last part of the version string "8.0.9709".
            return new Rebex.dmvsj((Rebex.jyizj)8192, 
                             "Telnet",
                 9709,
                 "8.0.9709",
                 ".NET Standard 2.1",
                 (Rebex.swjhg)1)
            ;
        }
    }
}
