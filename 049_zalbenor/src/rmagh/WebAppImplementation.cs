/*
 * Chooses a logger for a log type and returns it as an option, which is empty when the setting
 * that case needs is absent. The two option fields hold the logging sections that the per-case
 * lookups read, and either may be unset.
 */
using System;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;

namespace rmagh;

[Serializable]
[CompilationMapping(SourceConstructFlags.ObjectType)]
public class WebAppImplementation
{
    /// <summary>
    /// Read only for tag 2, where a missing section or value yields no logger.
    /// </summary>
    internal FSharpOption<WebLoggingSection> webLoggingSection;

    /// <summary>
    /// Read for tags 0 and 4 through three chained lookups that end at a string.
    /// </summary>
    internal FSharpOption<LoggingSectionYaml> yamlLoggingSection;

    internal FSharpOption<bytgn> TryCreateLogger(LogType logType)
    {
        // Tag 3 and every unlisted tag never yield None; both pass the same fixed argument to
        // different factories.
        switch (logType.Tag)
        {
            case 3:
                return FSharpOption<bytgn>.Some(bytgn.kqias(dddnm.ihsvg));
            case 4:
            {
                var syslogAddress = dwmmv.op_Dynamic<string, string>(
                    dwmmv.op_Dynamic<LoggingSectionYaml.LogSection, string>(
                        dwmmv.op_Dynamic<LoggingSectionYaml, LoggingSectionYaml.LogSection>(yamlLoggingSection, imrdl.pmwaz.febym),
                        imrdl.hwadb.ymitf),
                    imrdl.bhbml.cixol);
                // A null option is F# None, so no logger is returned.
                return syslogAddress != null ? FSharpOption<bytgn>.Some(bytgn.uqryh(syslogAddress.Value)) : null;
            }
            case 0:
            {
                var eventLogSource = dwmmv.op_Dynamic<string, string>(
                    dwmmv.op_Dynamic<LoggingSectionYaml.LogSection, string>(
                        dwmmv.op_Dynamic<LoggingSectionYaml, LoggingSectionYaml.LogSection>(yamlLoggingSection, imrdl.qbdoy.lkcmf),
                        imrdl.fyotf.jjdud),
                    imrdl.paxws.tlxoy);
                return eventLogSource != null ? FSharpOption<bytgn>.Some(bytgn.ofagv(eventLogSource.Value)) : null;
            }
            case 2:
            {
                var webSyslogAddress = dwmmv.op_Dynamic<WebLoggingSection, string>(webLoggingSection, imrdl.heoux.brlid);
                return webSyslogAddress != null ? FSharpOption<bytgn>.Some(bytgn.cgitu(webSyslogAddress.Value)) : null;
            }
            default:
                return FSharpOption<bytgn>.Some(bytgn.scwdi(dddnm.ihsvg));
        }
    }
}
