using System;

namespace Rebex.IO
{
	/// <summary>
	/// A file-system operation failed: the status says how, and a failure reported by the operating
	/// system also carries its native error code (0 when there is none).
	/// </summary>
	internal class FilesystemException : Exception
	{
		public FilesystemException(FilesystemExceptionStatus status)
			: this(status, 0, null, null)
		{
		}

		public FilesystemException(FilesystemExceptionStatus status, string message)
			: this(status, 0, message, null)
		{
		}

		/// <summary>
		/// Without a message, the message names the status.
		/// </summary>
		public FilesystemException(FilesystemExceptionStatus status, int nativeErrorCode, string message, Exception innerException)
			: base(message ?? StringUtil.Format("Filesystem operation failed ({0}).", status), innerException)
		{
			Status = status;
			NativeErrorCode = nativeErrorCode;
		}

		public FilesystemExceptionStatus Status { get; private set; }

		public int NativeErrorCode { get; private set; }
	}
}
