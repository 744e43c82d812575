/*
 * Enumerates value counts: none, a single value, or multiple values.
 */
using System;

namespace Rebex.CmdParse
{
	public enum ValueArity
	{
		None,
		Single,
		Multiple
	}
}
