namespace Rebex.Net
{
    using Rebex;
    using Rebex.Networking;

    /// <summary><para>Information about the Telnet component.</para></summary>
    internal static class TelnetAboutBlock
    {
        public static AboutInfo GetAboutInformation()
        {
            // The native version 9119 equals the last part of the full version "7.0.9119", so
            // change both together when the build number changes.
            return new AboutInfo(
                ProductFlags.Professional,
                "Telnet",                  // title
                9119,                      // native version
                "7.0.9119",                // full version
                ".NET 5.0",                // .NET version
                LicenseOptions.Trialware);
        }
    }
}
