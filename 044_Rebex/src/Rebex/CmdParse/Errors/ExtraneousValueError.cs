/*
 * Error for a stray positional value; the value must be non-null and is quoted in the message.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class ExtraneousValueError : IError
	{
		public ExtraneousValueError(string value)
		{
			Value = value ?? throw new ArgumentNullException(nameof(value));
		}

		public string Value { get; }

		public override string ToString()
		{
			return $"Unexpected value '{Value}'";
		}
	}
}
