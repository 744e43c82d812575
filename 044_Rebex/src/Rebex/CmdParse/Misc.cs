namespace Rebex.CmdParse
{
	/// <summary>
	/// Specifies the command-line argument kind.
	/// </summary>
	public enum ArgumentKind
	{
		/// <summary>
		/// Start of the command-line, with the executable file name.
		/// </summary>
		Start = 0,
		/// <summary>
		/// An option (containing or starting with one or more dashes).
		/// </summary>
		Option = 1,
		/// <summary>
		/// A command (value).
		/// </summary>
		Value = 2
	}

	/// <summary>
	/// Specifies command-line option style.
	/// </summary>
	public enum NamingStyle
	{
		/// <summary>
		/// Options starting with a single dash (e.g. <c>-o</c>) are expected to contain just one character.
		/// </summary>
		SingleChar
		,
		/// <summary>
		/// Options starting with a single dash may contain complete words, e.g. <c>-option</c>).
		/// </summary>
		Words
	}

}
