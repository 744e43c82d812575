/*
 * Holds a total and a count as doubles; no average is computed here.
 */
namespace Rebex.Exchange
{
	internal class AudioMetricsAverageType
	{
		public double TotalValue;

		public double TotalCount;
	}
}
