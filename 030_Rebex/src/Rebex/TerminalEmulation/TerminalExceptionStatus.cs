namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Classifies the cause of a terminal exception.
	/// </summary>
	public enum TerminalExceptionStatus : int
	{
		UnclassifiableError = 0,
		OperationFailure = 1,
		ReceivingError = 2,
		ProcessingError = 3,
		Timeout = 4,
	}
}
