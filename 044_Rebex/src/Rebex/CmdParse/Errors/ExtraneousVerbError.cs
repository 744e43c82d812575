/*
 * Error naming an unexpected verb; the verb is stored without a null check.
 */
namespace Rebex.CmdParse.Errors
{
	public class ExtraneousVerbError : IError
	{
		public ExtraneousVerbError(string verb)
		{
			Verb = verb;
		}

		public string Verb { get; }

		public override string ToString()
		{
			return $"Unexpected verb '{Verb}'";
		}
	}
}
