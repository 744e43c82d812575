using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="Imap.StateChanged"/> event.
	/// </summary>
	/// <seealso cref="Imap.StateChanged">Imap.StateChanged Event</seealso>
	/// <seealso cref="ImapState">ImapState Enum</seealso>
	/// <seealso cref="ImapStateChangedEventArgs">ImapStateChangedEventArgs Class</seealso>
	/// <seealso cref="ImapStateChangedEventHandler">ImapStateChangedEventHandler Delegate</seealso>
	[Serializable]
	public class ImapStateChangedEventArgs : EventArgs
	{
		private ImapState _oldState;
		private ImapState _newState;

		/// <summary>
		/// Previous IMAP connection state.
		/// </summary>
		/// <seealso cref="ImapState">ImapState Enum</seealso>
		public ImapState OldState
		{
			get { return _oldState; }
		}

		/// <summary>
		/// Current IMAP connection state.
		/// </summary>
		/// <seealso cref="ImapState">ImapState Enum</seealso>
		public ImapState NewState
		{
			get { return _newState; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapStateChangedEventArgs"/> class which represents the state of the IMAP connection.
		/// </summary>
		/// <param name="oldState">The previous state of the connection.</param>
		/// <param name="newState">The current state of the connection.</param>
		/// <seealso cref="ImapStateChangedEventArgs">ImapStateChangedEventArgs Class</seealso>
		/// <seealso cref="ImapState">ImapState Enum</seealso>
		public ImapStateChangedEventArgs(ImapState oldState, ImapState newState)
		{
			// Both states are stored as given, so handlers can see the same value in both when no
			// real transition happened.
			_oldState = oldState;
			// No check ties the new state to the old one; the caller decides which pairs are
			// reported.
			_newState = newState;
		}
	}
}
