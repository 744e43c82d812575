/*
 * Response with bool state flags, greeting bytes and a greeting name, and a transcription setting;
 * none of its fields has a Specified flag.
 */
namespace Rebex.Exchange
{
	internal class GetUMSubscriberCallAnsweringDataResponseMessageType:ResponseMessageType
	{
		public bool IsOof;

		public UMMailboxTranscriptionEnabledSetting IsTranscriptionEnabledInMailboxConfig;

		public bool IsMailboxQuotaExceeded;

		public byte[] Greeting;

		public string GreetingName;

		public bool TaskCompleted;
	}
}
