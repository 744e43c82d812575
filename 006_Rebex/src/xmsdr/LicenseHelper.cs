namespace xmsdr
{
    using qrmyh;

    /// <summary>
    /// Helper utility providing product and license information on the program startup.
    /// </summary>
    static class LicenseHelper
    {
        /// <summary>
        /// Returns information about product build and license.
        /// </summary>
        public static rcuot GetInfo()
        {
            // The build number is given twice, as 9673 and as the last part of "8.0.9673", so a
            // new build must change both.
            return new rcuot(
                zbbjg.FileTransfer,
                "FileTransfer",
                9673, // build ID
                "8.0.9673",
                ".NET 5",
                pwkyg.Release
            );
        }
    }
}
