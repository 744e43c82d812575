using System;
using System.Net;
using StringUtils = uvvnq.StringExtensions;

namespace Rebex.SftpServer;

/// <summary>
/// Miscellaneous constants.
/// </summary>
public static partial class RuntimeConstants
{
    /// <summary>
    /// Format for parsing ISO 8601 date/time.
    /// </summary>
    public const string IsoDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

    public const string DateFormat = "yyyy-MM-dd";

    /// <summary>
    /// The name of the event log source.
    /// </summary>
    public const string EventLogSource = "ContosoDorviFen";

    /// <summary>
    /// Short name of the service.
    /// </summary>
    public const string ShortServiceName = "DorviFenServer";

    /// <summary>
    /// Display name of the service.
    /// </summary>
    public const string ServiceName = "Contoso Pritemex SFTP Server";

    /// <summary>
    /// Description of the service, visible in the service manager.
    /// </summary>
    public const string ServiceDescription = ServiceName;

    /// <summary>
    /// Web administration runs as a separate service with its own event log source and names.
    /// </summary>
    public const string WebAdminEventLogSource = "ContosoDorviFenWA";
    public const string WebAdminShortServiceName = "PritemexWebAdministration";
    public const string WebAdminServiceName = "Contoso Pritemex SFTP Server Web Administration";
    public const string WebAdminServiceDescription = WebAdminServiceName;

    /// <summary>
    /// Both services are registered under the local system account.
    /// </summary>
    public const string ServiceRunAsUser = "SYSTEM";

    /// <summary>
    /// Passed on the command line to tell a process it was started by the service manager.
    /// </summary>
    public const string ServiceModeCommandLineParam = "--run-as-service";
    public const string ServiceKey = "dorvifen";
    public const string WebServiceKey = "dorvifenwa";
    public const string EulaFileName = "eula.txt";
    public const string HttpsReservationInfoMessageType = "Contoso Pritemex SFTP Server";
    public const string HttpReservationInfoMessageType = "Contoso Pritemex SFTP Server Web Administration";

    /// <summary>
    /// Registry value names for whether settings apply to private and to child entries.
    /// </summary>
    public const string RegKeyApplyTOPrivate = "applyToPrivate";
    public const string RegKeyApplyTOChildren = "applyToChildren";

    public const string ProEditionOnlyMessage = "Feature is available in Pro edition only.";

    /// <summary>
    /// Received-events timeout in milliseconds: 524288 ms is roughly 8.7 minutes.
    /// </summary>
    public const int ReceivedEventsTimeoutMs = 524288;

    /// <summary>
    /// The maximal number of password attempts (per session).
    /// </summary>
    public const int MaximalLoginAttempts = 10;

    /// <summary>
    /// Compile-time constant, so branches depending on it are fixed at build time.
    /// </summary>
    public const bool IsProEdition = false;

    /// <summary>
    /// For example "logging" gives "Logging is available in Pro edition only."
    /// </summary>
    public static string GetProEditionOnlyMessage(string feature) => StringUtils.FirstCharToUpper(feature) + " is available in Pro edition only.";

    public static readonly TimeSpan SessionEnforcementInterval = TimeSpan.FromDays(31);

    /// <summary>
    /// Set once when this class is first initialized, in local time.
    /// </summary>
    public static readonly DateTime ServerLoadedTime = DateTime.Now;
}
