/*
 * Error naming an option string that matches no known option; the name must be non-null.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class UnknownOptionError : IError
	{
		public UnknownOptionError(string option)
		{
			Option = option ?? throw new ArgumentNullException(nameof(option));
		}

		public string Option
		{
			get;
		}

		public override string ToString()
		{
			return $"Option '{Option}' is not known";
		}
	}
}
