using System;

namespace Rebex.Net.Protocols.Ssh
{
	// Specifies features of SFTP protocol.
	[Flags]
	internal enum SftpFeatures
	{
		VersionSelect = 1,
		CopyData = 2,
		CheckFile = 16,
		/// <summary>
		/// CheckFileAll (48) includes CheckFile (16), and StatVfsAll (768) includes StatVfs (256).
		/// </summary>
		CheckFileAll = 48,
		StatVfs = 256,
		StatVfsAll = 768
	}
}
