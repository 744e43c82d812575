/*
 * Error naming a required verb that was not supplied, shown in angle brackets.
 */
namespace Rebex.CmdParse.Errors
{
	public class VerbMissingError : IError
	{
		public VerbMissingError(string verb)
		{
			Verb = verb;
		}

		public string Verb { get; }

		public override string ToString()
		{
			return $"Required verb <{Verb}> is missing";
		}
	}
}
