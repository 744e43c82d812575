/*
 * Each call builds and returns a new ayomu from fixed values, so no instance is shared between
 * callers.
 */
namespace axhbh
{
    internal static class ProductVersionInfo
    {
        public static ayomu Create()
        {
            return new ayomu(
                wrpeh.cjkxp,
                "Common",
                9209,
                "7.0.9209",
                ".NET 8",
                qmmtg.krqbm);
        }
    }
}
