using System.Runtime.InteropServices;

namespace Rebex.CmdParse
{
	/// <summary>Represents general parsing behavior.</summary>
	[ComVisible(false)]
	public enum ParsingBehavior
	{
		/// <summary>Throw exception on parsing error.</summary>
		ThrowOnError,

		/// <summary>Discard parsing error (as for instance excess tokens) and continue.</summary>
		IgnoreErrors,
	}
}
