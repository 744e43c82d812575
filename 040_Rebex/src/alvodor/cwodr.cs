namespace alvodor
{
    /// <summary>
    /// Helper methods to compute Rebex version.
    /// </summary>
    internal static class cwodr
    {
        public static uejjp zlrjh()
        {
            // Fixed product details for this build.
            return new uejjp(eqpup.qfwui, "Graph", 9820, "8.0.9820", ".NET Compact Framework 3.5", mmyak.okwop);
        }
    }
}
