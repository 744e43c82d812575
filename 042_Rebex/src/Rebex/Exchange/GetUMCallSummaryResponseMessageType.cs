/*
 * Response holding an array of UMReportRawCountersType counter records.
 */
namespace Rebex.Exchange
{
	internal class GetUMCallSummaryResponseMessageType:ResponseMessageType
	{
		public UMReportRawCountersType[] UMReportRawCounters;
	}
}
