/*
 * Returns a new Telnet product version record, built from fixed values on every call.
 */
namespace fenronix
{
    internal static class ProductVersion
    {
        public static dztwv GetVersionInfo()
        {
            return new dztwv((ohlen)8192, "Telnet", 0x259d, "8.0.9673", ".NET Framework 2.0-3.5", (flxsk)1);
        }
    }
}
