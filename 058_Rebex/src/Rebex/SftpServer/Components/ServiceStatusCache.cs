/*
 * Keeps one snapshot of the status of two services, each read by name through ServiceStatusReader,
 * and queries again when the snapshot is over a minute old or Refresh is called.
 */
using System;

namespace Rebex.SftpServer.Components;

public class ServiceStatusCache
{
    private static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(1);

    private ServiceStatusSnapshot? _snapshot;

    public ServiceStatusSnapshot Current
    {
        get
        {
            // Example: a snapshot stamped 12:00:00 is returned until the current time passes
            // 12:01:00, after which Current queries again and stores the new snapshot.
            if (_snapshot == null || _snapshot.Timestamp < DateTime.Now - MaxAge)
                return Refresh();
            return _snapshot;
        }
    }

    public ServiceStatusSnapshot Refresh() => _snapshot = ServiceStatusSnapshot.Query();
}

public class ServiceStatusSnapshot
{
    public ServiceStatusSnapshot(ServiceStatus sftpService, ServiceStatus waService)
    {
        SftpService = sftpService ?? throw new ArgumentNullException(nameof(sftpService));
        WebAdminService = waService ?? throw new ArgumentNullException(nameof(waService));
        // The stamp is local time taken when the snapshot is built, which is the value Current
        // compares against its one-minute limit.
        Timestamp = DateTime.Now;
    }

    public DateTime Timestamp { get; }

    public ServiceStatus SftpService { get; }

    public ServiceStatus WebAdminService { get; }

    public static ServiceStatusSnapshot Query() =>
        new(ServiceStatusReader.Read("SftpServer"), ServiceStatusReader.Read("WebAdmin"));
}
