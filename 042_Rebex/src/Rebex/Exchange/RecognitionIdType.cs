/*
 * Identifies a recognition request by its RequestId string.
 */
namespace Rebex.Exchange
{
	internal class RecognitionIdType
	{
		public string RequestId;
	}
}
