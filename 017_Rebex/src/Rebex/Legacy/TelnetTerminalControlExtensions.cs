namespace Rebex.Legacy {

	using System;

	using Rebex.TerminalEmulation;

	/// <summary>
	/// Extensions for <see cref="TelnetTerminalControl"/> providing legacy CAPM APIs.
	/// </summary>
	public static class TelnetTerminalControlExtensions {

		/// <summary>
		/// Connects to the server. Uses <see cref="TelnetTerminalControl.ServerName">ServerName</see> and
		/// <see cref="TelnetTerminalControl.ServerPort">ServerPort</see> as target address.
		/// </summary>
		/// <remarks>
		/// This is an <a href="1654-0.htm">asynchronous method</a> (the completing method is
		/// <see cref="EndConnect">EndConnect</see>).
		/// </remarks>
		public static IAsyncResult BeginConnect(this TelnetTerminalControl instance, AsyncCallback callback, object state) {
			// The target address and port are read when this is called, so later changes to
			// ServerName or ServerPort do not affect a connect already started.
			return instance.BeginConnectCore(callback, state);
		}

		/// <summary>
		/// Ends a pending asynchronous <see cref="BeginConnect">BeginConnect</see> call. See the
		/// <see cref="BeginConnect">BeginConnect</see> method description for more information.
		/// </summary>
		public static void EndConnect(this TelnetTerminalControl instance, IAsyncResult asyncResult) {
			// Rethrows any exception the background connect raised, so failures surface here
			// rather than in the callback.
			instance.EndConnectCore(asyncResult);
		}
	}
}
