/*
 * Error for a required option that was not supplied. The descriptor is stored unchecked, and
 * ToString reads it.
 */
namespace Rebex.CmdParse.Errors
{
	public class RequiredOptionMissingError : IError
	{
		public RequiredOptionMissingError(OptionDescriptor option)
		{
			Option = option;
		}

		public OptionDescriptor Option { get; }

		public override string ToString()
		{
			return $"Required option '{Option.OptionAttribute.HelpRepresentation}' is missing.";
		}
	}
}
