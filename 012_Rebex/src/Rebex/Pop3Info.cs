namespace Rebex
{
    // Assembly product information.
    internal static class Pop3Info
    {
        // Gets product information about this assembly.
        public static EB GetInfo()
        {
            return new EB(
                BB.Pop3, // product ID
                "Pop3", // product name
                6586, // build number
                "2017 R6.3", // version
                ".NET 2.0-3.5", // target frameworks
                NB.None
            );
        }
    }
}
