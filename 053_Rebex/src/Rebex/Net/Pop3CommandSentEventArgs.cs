using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the Pop3.CommandSent event.
	/// </summary>
	[Serializable]
	public class Pop3CommandSentEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the command text exactly as passed in; it is never changed after construction.
		/// </summary>
		private string _command;

		/// <summary>
		/// Gets the command that was sent by the Pop3 client.
		/// </summary>
		public string Command { get { return _command; } }

		/// <summary>
		/// Initializes a new instance of Pop3CommandSentEventArgs.
		/// </summary>
		/// <param name="command">The command that was sent by the Pop3 client.</param>
		public Pop3CommandSentEventArgs(string command)
		{
			_command = command;
		}
	}
}
