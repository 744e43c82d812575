/*
 * Negotiation outcome; Success is zero, so an unset value reads as Success.
 */
namespace tuwfz
{
	internal enum NegotiationResult
	{
		Success,
		Retry,
		Failure
	}
}
