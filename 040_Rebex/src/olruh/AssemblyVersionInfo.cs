/*
 * Returns a fixed version record naming the Graph component and its build number.
 */
namespace olruh
{

    internal static class AssemblyVersionInfo
    {
        public static voyku GetVersion()
        {
            return new voyku(olruh.zzklq.flmke, "Graph", 9796, "7.0.9796", ".NET Standard 2.0", olruh.murne.nbkts);
        }
    }

}
