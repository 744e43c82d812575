/*
 * Caches a snapshot pairing two status values, each obtained through izbpz.jpmpr. Reading Current
 * rebuilds the snapshot when none exists yet or when its timestamp is more than one minute old.
 * Refresh rebuilds it at once, whatever its age.
 */
using System;

namespace Rebex.SftpServer.Users
{
	public class ServiceStatusCache
	{
		private ServiceStatusSnapshot _snapshot;

		public ServiceStatusSnapshot Current
		{
			get
			{
				var state = _snapshot;
				if (state == null || _snapshot.Timestamp < DateTime.Now - MaxAge)
					Refresh();
				return _snapshot;
			}
		}

		/// <summary>
		/// Forcibly update cache's content.
		/// </summary>
		public void Refresh()
		{
			_snapshot = ServiceStatusSnapshot.Retrieve();
		}

		/// <summary>
		/// Maximum age of the cached content.
		/// </summary>
		private static readonly TimeSpan MaxAge = TimeSpan.FromMinutes(1d);
	}

	public class ServiceStatusSnapshot
	{
		public ServiceStatusSnapshot(sssye sftpService, sssye waService)
		{
			SftpService = sftpService ?? throw new ArgumentNullException("su9");
			WaService = waService ?? throw new ArgumentNullException("sit5");
			// Local time is used here, matching the DateTime.Now comparison in
			// ServiceStatusCache.Current that decides when the snapshot is stale.
			Timestamp = DateTime.Now;
		}

		public DateTime Timestamp { get; }

		public sssye SftpService { get; }
		public sssye WaService { get; }

		public static ServiceStatusSnapshot Retrieve() => new ServiceStatusSnapshot(
			izbpz.jpmpr(Rebex.SftpServer.Windows.v_vcTyvQodeydohWwuq),
			izbpz.jpmpr(Windows.v_vcTyvQodeydohWwuq)
			);
	}
}
