/*
 * Makes sure a Windows event log and an event source exist, and creates each one only when a check
 * finds it missing. Each check and each creation step goes through a vhnub helper, together with a
 * progress message and the _information object given at construction.
 */
namespace Rebex.SftpServer.ServiceInstallation;

using System;
using System.Diagnostics;

public class EventSourceInstaller
{
    private readonly kjzzx _information;

    public EventSourceInstaller(kjzzx information)
    {
        _information = information ?? throw new ArgumentNullException(nameof(information));
    }

    public void EnsureEventLog(nbsga account)
    {
        // When this check reports that the log already exists, the method returns before the
        // creation step runs.
        if (vhnub.ttzqh(_information, "Checking if event log exists...", () => xobaf.zenfx(account.qccqb)))
            return;

        vhnub.zdzki(_information, $"Ensuring event log '{account.vseua}' exists...", () => xobaf.vtkyb(account.qccqb));
    }

    /// <summary>
    /// Ensures there is an event source for the service.
    /// </summary>
    public void EnsureEventSource()
    {
        // When this check is true the method returns at once, so no source is looked up or
        // created.
        if (ansqa.mrbwn(jkefw.adsnf))
            return;

        var source = $"{tgstg.iwxnb}";
        var sourceExists = vhnub.ttzqh(_information, "Checking if source exists...", () => EventLog.SourceExists(source));

        if (!sourceExists)
        {
            mkabw.ulezj();

            // The new source is registered under the Application log.
            var sourceData = new EventSourceCreationData(source, "Application");
            vhnub.zdzki(_information, "Ensuring source exists...", () => EventLog.CreateEventSource(sourceData));
        }
    }
}
