/*
 * Resolves the server, access and web log locations from optional configuration, and orders log
 * file records by timestamp. A location comes back as None, which is null at runtime, when its
 * configuration or logging section is absent. Server and access paths go through
 * LogPaths.Normalize, while the web path uses the section's own normalized value.
 */
namespace qkgxu;

using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;

internal static class LogLocations {

    internal static FSharpOption<LoggingSectionYaml> TryGetLogging(LoggingSectionYaml logging) {
        // Casting to object makes this a reference comparison, so any overloaded equality operator
        // on the YAML type is bypassed.
        if ((object)logging == null) {
            return null;
        }
        return FSharpOption<LoggingSectionYaml>.Some(logging);
    }

    /// Normalized location of the server log, if configured.
    internal static FSharpOption<string> ServerLogLocation(FSharpOption<ServerConfigurationYaml> config) {
        // A None option is null, so this check covers missing configuration before Value is read.
        if (config == null) {
            return null;
        }
        var logging = TryGetLogging(config.Value.Logging);
        if (logging == null) {
            return null;
        }
        return FSharpOption<string>.Some(LogPaths.Normalize(logging.Value.Server.Location));
    }

    /// Normalized location of the access log, if configured.
    internal static FSharpOption<string> AccessLogLocation(FSharpOption<ServerConfigurationYaml> config) {
        if (config == null) {
            return null;
        }
        var logging = TryGetLogging(config.Value.Logging);
        if (logging == null) {
            return null;
        }
        return FSharpOption<string>.Some(LogPaths.Normalize(logging.Value.Access.Location));
    }

    /// Location of the web log, if configured.
    internal static FSharpOption<string> WebLogLocation(FSharpOption<WebLoggingSection> section) {
        if (section == null) {
            return null;
        }
        return FSharpOption<string>.Some(section.Value.NormalizedLocation);
    }

    /// Sort log files with the newest first.
    internal static FSharpList<LogFileInfo> SortNewestFirst(FSharpList<LogFileInfo> files) {
        // Comparing b to a reverses the order, so a file stamped 10:00 sorts before one stamped
        // 09:00. SortWith is stable, so files with equal timestamps keep their input order.
        return ListModule.SortWith(
            FuncConvert.FromFunc<LogFileInfo, LogFileInfo, int>((a, b) => DateTime.Compare(b.timestamp, a.timestamp)),
            files);
    }
}
