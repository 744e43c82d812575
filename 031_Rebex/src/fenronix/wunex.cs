/*
 * Supplies fixed product version details and a 32-bit FNV-1a string hash.
 */
namespace fenronix
{
    static class ProductVersionInfo
    {
        public static dztwv GetProductInfo()
        {
            return new dztwv(ohlen.Time, "Time", 9673, "8.0.9673", ".NET Framework 2.0-3.5", flxsk.NetFramework20);
        }
    }

    internal sealed class NameHash
    {
        internal static uint Compute(string p0)
        {
            uint num = 0U;
            bool flag = p0 != null;
            if (flag)
            {
                // Null input yields 0; an empty string returns this offset basis unchanged.
                num = 2166136261U;
                for (int i = 0; i < p0.Length; i++)
                {
                    // Each whole UTF-16 char is XORed in, then multiplied by the FNV prime,
                    // wrapping modulo 2^32.
                    num = ((uint)p0[i] ^ num) * 16777619U;
                }
            }
            return num;
        }
    }
}
