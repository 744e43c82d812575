/*
 * Error for an option whose value is invalid; the message names the option by its attribute's
 * HelpRepresentation.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class ConversionError : IError
	{
		public ConversionError(OptionDescriptor desc)
		{
			Option = desc ?? throw new ArgumentNullException(nameof(desc));
		}

		public OptionDescriptor Option { get; }

		public override string ToString()
		{
			return $"Value of option '{Option.OptionAttribute.HelpRepresentation}' is invalid.";
		}
	}
}
