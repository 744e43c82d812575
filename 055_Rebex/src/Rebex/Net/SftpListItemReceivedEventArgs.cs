using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the <see cref="Sftp.ListItemReceived"/> event.
	/// </summary>
	public delegate void SftpListItemReceivedEventHandler( object sender, SftpListItemReceivedEventArgs e );
}
