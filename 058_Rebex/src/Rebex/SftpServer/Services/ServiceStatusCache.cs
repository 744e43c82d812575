/*
 * Caches the status of two services, which is read through ServiceStatusReader. A snapshot is
 * created lazily on first access and recreated once it is older than one minute. Refresh can also
 * be called directly to replace the snapshot immediately.
 */
using System;
using System.Diagnostics;
namespace Rebex.SftpServer.Services;
public class ServiceStatusCache
{
	private static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(1);
	private ServiceStatusSnapshot? snapshot;
	public ServiceStatusSnapshot Snapshot
	{
		get
		{
			// Staleness example: a snapshot created 90 seconds ago has CreatedAt earlier than now
			// minus 60 seconds, so it is replaced before being returned.
			if (snapshot == null || snapshot.CreatedAt < DateTime.Now - MaxAge)
				Refresh();
			return snapshot!;
		}
	}
	public void Refresh()
	{
		snapshot = ServiceStatusSnapshot.Create();
	}
}
public class ServiceStatusSnapshot
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DateTime createdAt;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ServiceStatus sftpService;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly ServiceStatus waService;
	public ServiceStatusSnapshot(ServiceStatus sftpService, ServiceStatus waService)
	{
		this.sftpService = sftpService ?? throw new ArgumentNullException(nameof(sftpService));
		this.waService = waService ?? throw new ArgumentNullException(nameof(waService));
		// The timestamp uses local time, matching the DateTime.Now comparison in the cache.
		createdAt = DateTime.Now;
	}
	public DateTime CreatedAt => createdAt;
	public ServiceStatus SftpService => sftpService;
	public ServiceStatus WaService => waService;
	public static ServiceStatusSnapshot Create()
	{
		return new ServiceStatusSnapshot(ServiceStatusReader.Read("<sftp-service-name>"), ServiceStatusReader.Read("<wa-service-name>"));
	}
}
