/*
 * Data shapes for a usage report and its reply. UsageReport carries an installation's identity,
 * platform, and shard and user counts. UsageReportResult carries the verification outcome and
 * per-activation results. The nested Envelope holds a reply whose Payload is a string with a
 * Signature, and the Payload type's fields mirror the result's optional ones.
 */
using System;
using System.Collections.Generic;

namespace CaldaNix.LicencingClient
{
	public class UsageReport
	{
		public Guid InstallationId { get; set; }
		public string ProductVersion { get; set; }
		public string Os { get; set; }
		public string Arch { get; set; }

		public int ShardsTotal { get; set; }
		public int ShardsRunning { get; set; }
		public int ActiveUsers { get; set; }
		public int? PeakActiveUsers { get; set; }
	}

	public class UsageReportResult
	{

		public UsageReportResult() { }

		public bool Verified { get; set; }
		public int StatusCode { get; set; }
		public string Error { get; set; }

		public int? NextReportSeconds { get; set; }
		public DateTime? ServerTime { get; set; }
		public DateTime? ValidUntil { get; set; }

		public int? PooledLimit { get; set; }
		public int? PooledShards { get; set; }

		/// <summary>
		/// Starts as an empty list, so readers can iterate without a null check unless null is
		/// assigned. Payload.Activations has no such default.
		/// </summary>
		public List<UsageReportActivationResult> Activations { get; set; } = new List<UsageReportActivationResult>();

		internal class Envelope
		{
			public bool Ok { get; set; }
			public string Error { get; set; }
			public int? NextReportSeconds { get; set; }
			public string Payload { get; set; }
			public string Signature { get; set; }
		}

		internal class Payload
		{
			public string Nonce { get; set; }
			public Guid InstallationId { get; set; }
			public DateTime ServerTime { get; set; }
			public DateTime ValidUntil { get; set; }
			public int? NextReportSeconds { get; set; }
			public int? PooledLimit { get; set; }
			public int? PooledShards { get; set; }
			public List<UsageReportActivationResult> Activations { get; set; }
		}
	}

	public class UsageReportActivationResult
	{
		public Guid ActivationId { get; set; }
		public Guid? LicenceKey { get; set; }
		public string Status { get; set; }

		/// <summary>
		/// The match ignores case, so "Accepted" counts too, and a null Status gives false.
		/// </summary>
		public bool Accepted => string.Equals(Status, "accepted", StringComparison.OrdinalIgnoreCase);

		public int? ShardLimit { get; set; }
		public int? KeyShardsTotal { get; set; }
	}
}
