/*
 * Error for a verb other than the one expected. Both verbs are stored unchecked, and a null verb
 * prints as empty text in the message.
 */
namespace Rebex.CmdParse.Errors
{
	public class VerbMismatchError : IError
	{
		public VerbMismatchError(string expectedVerb, string actualVerb)
		{
			ExpectedVerb = expectedVerb;
			ActualVerb = actualVerb;
		}

		public string ExpectedVerb { get; }

		public string ActualVerb { get; }

		public override string ToString()
		{
			return $"Unexpected verb '{ActualVerb}' - expected '{ExpectedVerb}'";
		}
	}
}
