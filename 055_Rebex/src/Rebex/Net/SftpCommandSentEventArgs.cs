using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the <see cref="Sftp.CommandSent"/> event.
	/// </summary>
	public delegate void SftpCommandSentEventHandler(object sender, SftpCommandSentEventArgs e);
}
