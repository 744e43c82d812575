/*
 * Finds the directory for each log type and lists the log files in it. The directory comes from an
 * optional YAML server logging section, an optional XML web logging section, or a fixed internal
 * path that ignores both. FromSettings wraps whichever sections are present in options; an absent
 * section becomes null, which is how F# represents None. GetLogLocation reads the option chain for
 * the requested type and returns None if any link is missing. GetLogOverview builds on that result
 * and returns the sorted files, or an empty overview.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.WebConfig;

namespace Rebex.DorviFen.WA.Server.Logs
{
    //We suppose here that we have either YAML based web configuration or XML based web configuration, not both
    //There is also an internal location that is not dependent on web configuration
    [Serializable]
    public class LogConfiguration : ILogLocationProvider
    {
        /// <summary>
        /// Either field may hold null, meaning None, when its section is absent.
        /// </summary>
        internal FSharpOption<WebLoggingSection> legacyLogConfig;
        internal FSharpOption<LoggingSectionYaml> logConfig;

        public LogConfiguration(FSharpOption<LoggingSectionYaml> logConfig, FSharpOption<WebLoggingSection> legacyLogConfig)
        {
            this.logConfig = logConfig;
            this.legacyLogConfig = legacyLogConfig;
        }

        public static LogConfiguration FromSettings(AppSettings settings, WebConfiguration webConfig)
        {
            ServerConfigurationYaml yamlConfig = settings.ServerConfig;
            // A null ServerConfig becomes None rather than Some(null), so the later null checks
            // can detect it.
            FSharpOption<ServerConfigurationYaml> serverConfig = yamlConfig is null
                ? null
                : FSharpOption<ServerConfigurationYaml>.Some(yamlConfig);

            // YamlLogging can still produce None for a present server config, and that None flows
            // into GetLogLocation.
            FSharpOption<LoggingSectionYaml> logConfig = serverConfig is null
                ? null
                : LogConfigFunctions.YamlLogging.Invoke(serverConfig.Value);

            WebLoggingSection webLogging = webConfig.Logging;
            FSharpOption<WebLoggingSection> legacyLogConfig = webLogging is null
                ? null
                : FSharpOption<WebLoggingSection>.Some(webLogging);

            return new LogConfiguration(logConfig, legacyLogConfig);
        }

        public FSharpOption<LogLocation> GetLogLocation(LogType logType)
        {
            FSharpOption<string> directory;
            switch (logType)
            {
                case LogType.Server:
                    // The nested steps go from the YAML logging section to the server section,
                    // then its path, then its directory; a None anywhere yields None here, and the
                    // method returns None instead of a location.
                    directory = OptionOperators.op_Dynamic(
                        OptionOperators.op_Dynamic(
                            OptionOperators.op_Dynamic(logConfig, LogConfigFunctions.ServerLogSection),
                            LogConfigFunctions.ServerSectionPath),
                        LogConfigFunctions.ServerLogDirectory);
                    if (directory is null)
                    {
                        return null;
                    }
                    return FSharpOption<LogLocation>.Some(LogLocation.NewServer(directory.Value));

                case LogType.ServerInternal:
                    // Internal locations do not depend on configuration, so this case always
                    // returns Some.
                    return FSharpOption<LogLocation>.Some(LogLocation.NewServerInternal(InternalPaths.LogDirectory));

                case LogType.WebAdmin:
                    // The web admin directory is read only from the legacy XML section, in a
                    // single step.
                    directory = OptionOperators.op_Dynamic(legacyLogConfig, LogConfigFunctions.LegacyLogDirectory);
                    if (directory is null)
                    {
                        return null;
                    }
                    return FSharpOption<LogLocation>.Some(LogLocation.NewWebAdmin(directory.Value));

                case LogType.WebAdminInternal:
                    return FSharpOption<LogLocation>.Some(LogLocation.NewWebAdminInternal(InternalPaths.LogDirectory));

                case LogType.Audit:
                    // Same chain as the server case but through the audit section, so one can be
                    // configured without the other.
                    directory = OptionOperators.op_Dynamic(
                        OptionOperators.op_Dynamic(
                            OptionOperators.op_Dynamic(logConfig, LogConfigFunctions.AuditLogSection),
                            LogConfigFunctions.AuditSectionPath),
                        LogConfigFunctions.AuditLogDirectory);
                    if (directory is null)
                    {
                        return null;
                    }
                    return FSharpOption<LogLocation>.Some(LogLocation.NewAudit(directory.Value));

                default:
                    // Any LogType value outside the five handled cases throws instead of returning
                    // None.
                    throw new Exception("Invalid log type");
            }
        }

        public LogOverview GetLogOverview(LogType logType)
        {
            FSharpOption<LogLocation> location = this.GetLogLocation(logType);
            if (location is null)
            {
                // An unconfigured location is not an error: the overview has no directory and an
                // empty file list.
                return new LogOverview((FSharpOption<string>)null, FSharpList<LogFileInfo>.Empty);
            }

            LogLocation logLocation = location.Value;
            // Files are enumerated, sorted with CompareLogFiles, then turned into an F# list, so
            // the overview holds a fixed, ordered snapshot.
            FSharpList<LogFileInfo> logFiles = SeqModule.ToList(
                SeqModule.SortWith(LogConfigFunctions.CompareLogFiles, LogFileEnumerator.GetLogFiles(logLocation)));

            return new LogOverview(FSharpOption<string>.Some(logLocation.Directory), logFiles);
        }
    }
}
