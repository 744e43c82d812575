/*
 * One dated set of call counters as longs, with nested audio metric totals; nothing here checks
 * TotalCalls against the individual counters.
 */
using System;

namespace Rebex.Exchange
{
	internal class UMReportRawCountersType
	{
		public long AutoAttendantCalls;

		public long FailedCalls;

		public long FaxCalls;

		public long MissedCalls;

		public long OtherCalls;

		public long OutboundCalls;

		public long TotalCalls;

		public long VoiceMailCalls;

		public long TotalAudioQualityCallsSampled;

		public DateTime Date;

		public UMReportAudioMetricsAverageCountersType AudioMetricsAverage;
	}
}
