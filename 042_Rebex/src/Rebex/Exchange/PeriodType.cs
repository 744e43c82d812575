/*
 * Time zone period: bias, name and id, all kept as strings.
 */
namespace Rebex.Exchange
{
	internal class PeriodType
	{
		public string Bias;

		public string Name;

		public string Id;
	}
}
