/*
 * Runs two setup steps on the injected console through vdlud helpers: granting a service account a
 * right through lhczs, and creating the Program.ocira event log source.
 */
using System;
using System.Diagnostics;

using Rebex.SftpServer.Service;

namespace przdo;

public class ovdru
{
    private readonly indvn _console;

    public ovdru(indvn console) => _console = console ?? throw new ArgumentNullException(nameof(console));

    public void kvmqk(pyxrq serviceAccount)
    {
        bool granted = vdlud.kxnbo(_console, "Retry?", () => lhczs.wlpwg(serviceAccount.hkirr));

        // A true result from the check means no grant is needed, so the grant step is skipped.
        if (granted) return;

        vdlud.fllgh(_console, $"Grant 'Log on as a service' right to user {serviceAccount.bihsx}...",
            () => lhczs.qcvnb(serviceAccount.hkirr));
    }
    // ReSharper disable once IdentifierTypo
    public void vqcgz()
    {
        // The event source step is skipped entirely when lqzik.hxftf(cqbrv.mkall) is true.
        if (lqzik.hxftf(cqbrv.mkall)) return;

        if (vdlud.kxnbo(_console, "Create new one?", () => EventLog.SourceExists(Program.ocira))) return;

        gxzze.qmhsd();
        // The source is registered under the log named by Program.jwesd.
        var eventSourceCreationData = new EventSourceCreationData(Program.ocira, Program.jwesd);

        vdlud.fllgh(_console, "Create event source...",
            () => EventLog.CreateEventSource(eventSourceCreationData));
    }
}
