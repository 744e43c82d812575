using System.Runtime.InteropServices;

namespace Rebex.CmdParse
{
	/// <summary>Represents the parsed property.</summary>
	[ComVisible(false)]
	public interface IParsedProperty
	{
		/// <summary>Sets the property value on command or context object.</summary>
		/// <param name="dest">Command or context object.</param>
		void SetValue(object dest);

		/// <summary>
		/// Score of the parsed value, exposed for comparing candidate matches.
		/// </summary>
		int Score { get; }
	}
}
