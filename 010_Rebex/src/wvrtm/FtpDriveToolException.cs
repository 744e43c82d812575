/*
 * Exception derived from Rebex's FileSystemException, with the usual constructors for raising it
 * with or without a message and inner cause.
 */
using System;

namespace wvrtm {
	[Serializable]
	class FtpDriveToolException : Rebex.IO.FileSystem.FileSystemException {
		public FtpDriveToolException() { }
		public FtpDriveToolException(string message) : base(message) { }
		public FtpDriveToolException(string message, Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// Serialization constructor, used when a Serializable exception is deserialized.
		/// </summary>
		protected FtpDriveToolException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}

}
