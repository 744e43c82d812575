#nullable enable
namespace sbjhn
{
    using smstd;

    /// <summary>
    /// Provides assembly-level information.
    /// This class is intended for internal use by Rebex components and may change in future versions or be completely removed.
    /// </summary>
    internal static class hnisq
    {
        /// <summary>
        /// Gets static assembly information.
        /// </summary>
        public static qzhgh vohke()
        {
            // The build number 8943 is repeated as the last part of the version string "7.0.8943",
            // so both must be changed together.
            return new qzhgh(
                icjfe.Telnet,

                // static assembly info
                "Telnet", 8943, "7.0.8943",

                // dotnet framework version
                ".NET 6.0",
                lsvgh.Release
            );
        }
    }
}
