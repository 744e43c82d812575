using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the <see cref="Sftp.ResponseRead"/> event.
	/// </summary>
	public delegate void SftpResponseReadEventHandler(object sender, SftpResponseReadEventArgs e);
}
