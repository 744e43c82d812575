/*
 * Each GetInfo call returns a new alpra built only from constant values.
 */
namespace egurq
{
    static class ModuleVersion
    {
        public static alpra GetInfo()
        {
            return new alpra(wzzzi.wqsff, "Common", 9798, "8.0.9798", ".NET 8", xiudx.hqciz);
        }
    }
}
