/*
 * Response holding an array of CDRDataType call records.
 */
namespace Rebex.Exchange
{
	internal class GetUMCallDataRecordsResponseMessageType:ResponseMessageType
	{
		public CDRDataType[] CallDataRecords;
	}
}
