/*
 * Returns a new ctspn built from constants, including the name "Tls" and a version string.
 */
using mcgel;
namespace mcgel
{
    static class TlsProductInfo
    {
        public static ctspn GetProductInfo() 
        {
            return new ctspn(equwc.ox2000000, "Tls", 0x24f8, "7.0.9448", ".NET Framework 3.5 SP1", nohxf.fmuno);
        }
    }
}
