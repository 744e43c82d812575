namespace Rebex.Net.Sftp
{
	/// <summary>
	/// Base class for extended replies that describe a remote file system.
	/// </summary>
	internal abstract class FxpFileSystemInfoReply : FxpMessage
	{
		public abstract SftpFileSystemInfo ConvertToInfo();
	}
}
