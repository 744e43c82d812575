/*
 * Returns a new huzjg on each call, built only from fixed constants such as the "Tls" name and its
 * version string.
 */
namespace tuwfz
{
    internal static class TlsProductInfo
    {
        public static huzjg GetInfo()
        {
            return new huzjg(
                (iqyya)0x02000000,
                "Tls",
                9209,
                "7.0.9209",
                ".NET Framework 4.6-4.8",
                (dbiyy)1);
        }
    }
}
