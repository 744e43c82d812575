/*
 * Response returning a RecognitionIdType beside the status fields.
 */
namespace Rebex.Exchange
{
	internal class StartFindInGALSpeechRecognitionResponseMessageType:ResponseMessageType
	{
		public RecognitionIdType RecognitionId;
	}
}
