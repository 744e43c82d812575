/*
 * Audio metric totals, each an AudioMetricsAverageType of total and count, plus a long count of
 * sampled calls.
 */
namespace Rebex.Exchange
{
	internal class UMReportAudioMetricsAverageCountersType
	{
		public AudioMetricsAverageType NMOS;

		public AudioMetricsAverageType NMOSDegradation;

		public AudioMetricsAverageType Jitter;

		public AudioMetricsAverageType PercentPacketLoss;

		public AudioMetricsAverageType RoundTrip;

		public AudioMetricsAverageType BurstLossDuration;

		public long TotalAudioQualityCallsSampled;
	}
}
