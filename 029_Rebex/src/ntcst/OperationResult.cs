/*
 * Holds whether an operation succeeded, with an optional message and code. The one-argument
 * constructor leaves Message null and Code zero.
 */
namespace ntcst
{
	internal class OperationResult
	{
		public bool Succeeded { get; private set; }
		public string Message { get; private set; }
		public int Code { get; private set; }

		public OperationResult(bool succeeded)
		{
			Succeeded = succeeded;
		}

		public OperationResult(bool succeeded, string message, int code)
		{
			Succeeded = succeeded;
			Message = message;
			Code = code;
		}
	}
}
