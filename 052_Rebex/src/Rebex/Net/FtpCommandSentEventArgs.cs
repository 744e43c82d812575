/*
 * Carries one command string, set at construction and exposed read-only, as the payload of an
 * event.
 */
using System;

namespace Rebex.Net
{
	[Serializable]
	public class FtpCommandSentEventArgs : EventArgs
	{
		private string _command;
		public string Command { get => _command; }

		public FtpCommandSentEventArgs(string command)
		{
			_command = command;
		}
	}
}
