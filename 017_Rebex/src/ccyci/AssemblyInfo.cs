namespace ccyci;

/// <summary>
/// Provides generic information about the Telnet assembly.
/// </summary>
internal static class AssemblyInfo
{
    /// <summary>
    /// Returns some basic information about the Telnet assembly, used whenever this assembly needs to identify itself.
    /// </summary>
    public static AssemblyIdentity GetIdentity()
    {
        // The numeric build value matches the third component of the version string, so both
        // should change together when the version is bumped.
        return new AssemblyIdentity(
            ProductTrait.Telnet,
            "Telnet",
            9391,
            "7.0.9391",
            ".NET 6",
            ReudmeVariant.Std);
    }
}
