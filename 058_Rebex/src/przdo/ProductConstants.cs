/*
 * Holds product-wide constants such as service and executable names, display strings, date
 * formats, buffer sizes and defaults, plus a few values built at run time like the default web
 * admin endpoints and a cache file name builder.
 */
using System;

namespace przdo;

public static class ProductConstants
{
    public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

    public const string DateFormat = "yyyy-MM-dd";

    public static readonly TimeSpan DefaultRetention = TimeSpan.FromDays(31.0);

    public const string ServiceName = "RebexDorviFen";

    public const string DataFolderName = "DorviFenServer";

    public const string ServiceDisplayName = "Rebex Pritemex SFTP Server";

    public const string ServiceDescription = "Rebex Pritemex SFTP Server";

    public const string WebAdminServiceName = "RebexDorviFenWA";

    public const string WebAdminFolderName = "PritemexWebAdministration";

    public const string WebAdminServiceDisplayName = "Rebex Pritemex SFTP Server Web Administration";

    public const string WebAdminServiceDescription = "Rebex Pritemex SFTP Server Web Administration";

    public const string SystemAccountName = "SYSTEM";

    public const string RunAsServiceArgument = "--run-as-service";

    public const string ExecutableName = "dorvifen";

    public const string WebAdminExecutableName = "dorvifenwa";

    public const string EulaFileName = "eula.txt";

    public const string EventLogSource = "Rebex Pritemex SFTP Server";

    public const string WebAdminEventLogSource = "Rebex Pritemex SFTP Server Web Administration";

    /// <summary>
    /// Port 8880 is the default for the web administration endpoints.
    /// </summary>
    public static readonly System.Net.EndPoint[] DefaultWebAdminEndPoints = upncf.ohioc(lhrnw.wlkrc, (string e) => ((fezkc)e).zsybz(8880));

    /// <summary>
    /// Captured once in local time during type initialization; every later read returns that same
    /// value.
    /// </summary>
    public static readonly DateTime StartTime = DateTime.Now;

    public const string ApplyToPrivateKey = "applyToPrivate";

    public const string ApplyToChildrenKey = "applyToChildren";

    public const string ProEditionOnlyMessage = "Feature is available in Pro edition only.";

    /// <summary>
    /// 524288 bytes is 512 KiB.
    /// </summary>
    public const int LargeBufferSize = 524288;

    public const int DefaultLimit = 10;

    /// <summary>
    /// Being const, this false value is compiled into callers, so code branching on it is fixed at
    /// build time.
    /// </summary>
    public const bool IsProEdition = false;

    /// <summary>
    /// Builds a new instance on each access, since this is an expression-bodied property rather
    /// than a cached field.
    /// </summary>
    public static rhhgh NamingConvention => new rhhgh(nwkyy.lwzvk, nwkyy.lvgyy);

    public static string GetCacheFileName(string cacheName)
    {
        return zxrsa.lfrcu(cacheName) + af.av(15620);
    }
}
