/*
 * Error for a required positional value that is absent; the message shows the value attribute's
 * Name in angle brackets.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class ValueMissingError : IError
	{
		public ValueMissingError(ValueAttribute attr)
		{
			Attribute = attr ?? throw new ArgumentNullException(nameof(attr));
		}

		public ValueAttribute Attribute { get; }

		public override string ToString()
		{
			return $"Required value <{Attribute.Name}> is missing";
		}
	}
}
