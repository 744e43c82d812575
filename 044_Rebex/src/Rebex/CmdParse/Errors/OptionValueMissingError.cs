/*
 * Error for an option given without its value; the descriptor must be non-null, and its
 * HelpRepresentation names it.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class OptionValueMissingError : IError
	{
		public OptionValueMissingError(OptionDescriptor option)
		{
			Option = option ?? throw new ArgumentNullException(nameof(option));
		}

		public OptionDescriptor Option { get; }

		public override string ToString()
		{
			return $"Value of option '{Option.OptionAttribute.HelpRepresentation}' is missing";
		}
	}
}
