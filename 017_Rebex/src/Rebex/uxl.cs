namespace Rebex
{
	/// <summary>
	/// Represents the terminal type.
	/// </summary>
	internal enum TerminalKind
	{
		/// <summary>
		/// Dumb terminal
		/// </summary>
		Dumb,
		/// <summary>
		/// VT 100
		/// </summary>
		Vt100,
		/// <summary>
		/// ANSI Terminal
		/// </summary>
		Ansi
	}
	/// <summary>
	/// Option negotiation state.
	/// </summary>
	internal enum NegotiationState
	{
		/// <summary>
		/// Represents the NO WILL state
		/// </summary>
		NoWill,
		/// <summary>
		/// Represents the WILL state.
		/// </summary>
		Will,
		/// <summary>
		/// Represents the WILL NEGOTIATION state.
		/// </summary>
		WillNegotiation,
		/// <summary>
		/// Represents an invalid negotiation state.
		/// </summary>
		Invalid
	}
}
