using System;
using System.Diagnostics;

namespace Rebex.SftpServer.Service;

/// <summary>
/// Handles service registry records.
/// </summary>
public class WindowsServiceInstallator
{
    private readonly IConsoleOutput cons;

    /// <summary>
    /// Creates new instance of <see cref="WindowsServiceInstallator"/>
    /// </summary>
    /// <exception cref="ArgumentNullException"><paramref name="cons"/> is <see langword="null"/>.</exception>
    public WindowsServiceInstallator(IConsoleOutput cons)
    {
        this.cons = cons ?? throw new ArgumentNullException(nameof(cons));
    }


    /// <summary>
    /// Checks that the user can logon as a service.
    /// </summary>
    public void EnsureUserHasRightToLogonAsService(IWindowsServiceUser user)
    {
        // Passed in as a delegate so the check runs inside the status display and its result
        // decides whether to grant.
        Func<bool> action = () => LogonAs.UserHasPrivilege(user.SID);

        if (!ConsStatus.StatusPair(this.cons, "Checking user can logon as service", action))
        {
            // The privilege is granted only when the check above returned false, so running this
            // again does nothing extra.
            ConsStatus.Status(this.cons, "Granting " + user.User + " logon as service privilege",
                ()
                    => LogonAs.GrantPrivilege(user.SID));
        }
    }


    /// <summary>
    /// Ensures the event source exists.
    /// </summary>
    public void EnsureEventSource()
    {
        // When event logging is switched off, the source is neither checked nor created.
        if (FeatureSwitch.IsOff(Feature.EventLog))
        {
            return;
        }

        // This source name must match the one given to EventSourceCreationData below, or the check
        // will fail again on every run.
        Func<bool> action = () => EventLog.SourceExists("Rebex Pritemex SFTP Server");

        if (!ConsStatus.StatusPair(this.cons, "Checking event source exists", action))
        {
            // Prepare is called before the source is created, inside the same branch that runs
            // only when the source is missing.
            EventLogSink.Prepare();
            var esData = new EventSourceCreationData("Rebex Pritemex SFTP Server", "Application");

            ConsStatus.Status(this.cons, "Creating event source",
                () => EventLog.CreateEventSource(esData));
        }
    }
}
