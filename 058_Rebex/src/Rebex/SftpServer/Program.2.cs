/*
 * Gathers the constants shared across the server: display and folder names, identifiers for the
 * main and web administration services, the default local administration endpoint, logging section
 * names, the license file name, the exit code for license loss, and configuration keys and
 * messages. The version data used for license checks are computed on each access rather than
 * stored.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace Rebex.SftpServer
{
    public static class SftpServerConst
    {
        #region Reference versions and dates

        public const string AppNameShort = "CorvaneDorviFen";
        public const string DataFolderName = "DorviFenServer";
        public const string AppNameFull = "Corvane Pritemex SFTP Server";

        /// <summary>
        /// Creates a new value on every access by pairing ReleaseDate with AppVersion.
        /// LicenseValidator passes it to the license Check before it accepts new license text.
        /// </summary>
        public static LicenseUtils.ApplicationData AppMinEditionVersion =>
            new LicenseUtils.ApplicationData(ReleaseDate, AppVersion);

        /// <summary>
        /// Read from the assembly's file version attribute each time it is requested.
        /// </summary>
        public static Version AppVersion => Version.Parse(typeof(SftpServerConst).GetTypeInfo().Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()!.Version);

        public static readonly TimeSpan TrialLength = TimeSpan.FromDays(31);

        #endregion

        #region Program management service

        public const string WaServiceName = "CorvaneDorviFenWA";
        public const string DataFolderWebName = "PritemexWebAdministration";

        public const string WaServiceDisplayName = "Corvane Pritemex SFTP Server Web Administration";
        public const string WaServiceDescription = "Corvane Pritemex SFTP Server Web Administration";

        public const string ServiceAccountNameDefault = "SYSTEM";
        public const string RunAsServiceArgument = "--run-as-service";
        public const string ServiceDisplayName = AppNameFull;

        #endregion

        #region Website and support

        public static readonly System.Net.IPEndPoint AdministrationConsoleAddressDefault =
            new(System.Net.IPAddress.Loopback, 8880);

        public const string SupportBaseUriPlaceholder = "https://corvane.example/pritemex-sftp-server";

        #endregion

        #region Log files

        public const string LoggingFileSectionName = "dorvifen";
        public const string LoggingUiSectionName = "dorvifenwa";

        #endregion

        #region File names

        public const string LicenseFileName = "eula.txt";

        public const string LogVsEventSource = "Corvane Pritemex SFTP Server";
        public const string LogVsEventSourceWebAdmin = "Corvane Pritemex SFTP Server Web Administration";

        public const string NoLicenseMessage =
            "License file was not found - get one at https://corvane.example/pritemex-sftp-server";

        #endregion

        #region App return codes

        /// <summary>
        /// Sent when the license became invalid while the program was running
        /// </summary>
        public const int ExitCodeInvalidLicense = 5;

        #endregion

        #region Configuration keys and messages

        public const string ApplyToPrivateKey = "applyToPrivate";
        public const string ApplyToChildrenKey = "applyToChildren";

        public const string ProEditionOnlyMessage = "Feature is available in Pro edition only.";

        #endregion

        #region Webpage related

        public const string PrepareWebPageMark = "docs";

        #endregion

        /// <summary>
        /// Unlike the other fields, this one is not readonly, so AppMinEditionVersion uses whatever
        /// value it holds at the moment of the call.
        /// </summary>
        public static DateTime ReleaseDate = DateTime.ParseExact("", "", CultureInfo.InvariantCulture);
    }
}
