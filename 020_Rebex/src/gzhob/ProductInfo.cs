/*
 * Builds the fixed jkltc descriptor that names the Security product and its version values.
 */
using Rebex.Security.Cryptography;

namespace gzhob
{
    internal static class ProductInfo
    {
        public static jkltc Create()
        {
            return new jkltc((udjxw)512, "Security", 9820, "8.0.9820", ".NET Standard 2.0", (budfo)1);
        }
    }
}
