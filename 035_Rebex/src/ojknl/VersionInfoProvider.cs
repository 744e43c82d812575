/*
 * Returns fixed TLS component metadata: name, a number matching the version's last part,
 * framework, release flavor.
 */
namespace ojknl
{
    internal static class VersionInfoProvider
    {
        public static bcnwh GetVersionInfo()
        {
            return new bcnwh(
                syqft.Tls,
                "Tls",
                8865,
                "7.0.8865",
                ".NET Standard 2.0",
                uoxqk.Release);
        }
    }
}
