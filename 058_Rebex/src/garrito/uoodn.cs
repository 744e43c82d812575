using Rebex.SftpServer;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Reflection;

namespace garrito
{
    /// <summary>
    /// Product information.
    /// </summary>
    public static class uoodn
    {
        public const string zpmeb = "docs";

        /// <summary>
        /// Gets service name.
        /// </summary>
        public const string dwxwn = "RebexDorviFen";

        /// <summary>
        /// Legacy Windows service name.
        /// </summary>
        public const string cagah = "DorviFenServer";

        /// <summary>
        /// Service description.
        /// </summary>
        public const string plfzm = "Rebex Pritemex SFTP Server";

        /// <summary>
        /// Service display name.
        /// </summary>
        public const string stmea = "Rebex Pritemex SFTP Server";

        /// <summary>
        /// Gets the web administration Windows service name.
        /// </summary>
        public const string aoomj = "RebexDorviFenWA";

        /// <summary>
        /// Gets the web administration Windows service name.
        /// </summary>
        public const string qncst = "PritemexWebAdministration";

        /// <summary>
        /// Web administration service description.
        /// </summary>
        public const string qiudq = "Rebex Pritemex SFTP Server Web Administration";

        /// <summary>
        /// Web administration service display name.
        /// </summary>
        public const string qipqh = "Rebex Pritemex SFTP Server Web Administration";

        /// <summary>
        /// Additional account to add for FTP service management rights.
        /// </summary>
        public const string bmmvw = "SYSTEM";

        /// <summary>
        /// Command-line switch; it must match wherever the arguments are parsed.
        /// </summary>
        public const string ndcgh = "--run-as-service";

        /// <summary>
        /// Gets product's homepage.
        /// </summary>
        public const string gdidb = "https://www.sftp-vendor.example/pritemex-sftp-server";

        public const string ohknx = "dorvifen";

        public const string oynhr = "dorvifenwa";

        public const string hqciv = "eula.txt";

        public const string kdvwz = "Rebex Pritemex SFTP Server";

        public const string octpv = "Rebex Pritemex SFTP Server Web Administration";

        /// <summary>
        /// Bound to loopback only, so it is reachable from the local machine alone.
        /// </summary>
        public static readonly IPEndPoint mkwlm = new IPEndPoint(IPAddress.Loopback, 8880);

        /// <summary>
        /// Gets message indicating that product's license file was not found.
        /// </summary>
        public const string nzrbb = "License file was not found - get one at https://www.sftp-vendor.example/pritemex-sftp-server";

        public const string dyedp = "applyToPrivate";

        public const string wbtkw = "applyToChildren";

        public const string chmdm = "Feature is available in Pro edition only.";

        /// <summary>
        /// Defines the time span to wait until the service reverts to stopped state during
        /// being stopped or aborted.
        /// </summary>
        public static readonly TimeSpan zibsa = TimeSpan.FromDays(31);

        private static string buildDate;

        public static DateTime jycss;
        static uoodn()
        {
            buildDate = m.ac(20591);
            // Falls back to today's date when the stored build date equals the placeholder value;
            // otherwise it must parse in the exact format given, or the type initializer fails.
            jycss = buildDate != m.ac(20592) ? DateTime.ParseExact(buildDate, m.ac(20594), CultureInfo.InvariantCulture) : DateTime.Today;
        }

        /// <summary>
        /// Gets product version info.
        /// </summary>
        public static wpqml fvyft => new wpqml(jycss, mfldj);

        /// <summary>
        /// Throws if the assembly has no file version attribute or the version text does not parse.
        /// </summary>
        public static Version mfldj => Version.Parse(typeof(uoodn).GetTypeInfo().Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
    }
}
