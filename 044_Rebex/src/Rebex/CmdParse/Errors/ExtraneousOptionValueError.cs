/*
 * Error for a value given to an option that takes none. The message shows the option as typed,
 * with its dash prefix restored by FullString, followed by the value.
 */
using System;
using Rebex.CmdParse.Tokens;

namespace Rebex.CmdParse.Errors
{
	public class ExtraneousOptionValueError : IError
	{
		/// <summary>
		/// Option and token must be non-null; the value may be null.
		/// </summary>
		public ExtraneousOptionValueError(OptionToken token, OptionDescriptor option, string value)
		{
			Option = option ?? throw new ArgumentNullException(nameof(option));
			Token = token ?? throw new ArgumentNullException(nameof(token));
			Value = value;
		}

		public OptionDescriptor Option { get; }

		public OptionToken Token { get; }

		public string Value { get; }

		public override string ToString()
		{
			return $"Unexpected value for option {Token.FullString}: {Value}";
		}
	}
}
