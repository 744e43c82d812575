using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="Imap.CommandSent"/> event.
	/// </summary>
	[Serializable]
	public class ImapCommandSentEventArgs : EventArgs
	{
		private string _command;

		/// <summary>
		/// IMAP command.
		/// </summary>
		public string Command
		{
			get { return _command; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapCommandSentEventArgs"/> class which represents an IMAP command.
		/// </summary>
		/// <param name="command">IMAP command.</param>
		public ImapCommandSentEventArgs(string command)
		{
			// The command text is kept as passed, with no check; a null command reaches handlers
			// unchanged.
			_command = command;
		}
	}
}
