using System;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a FTP TLS debug event triggered by FtpConnection.
	/// </summary>
	[Serializable]
	public class FtpTlsDebugEventArgs : TlsDebugEventArgs
	{
		private FtpConnection _connection;

		/// <summary>
		/// Gets the associated FTP connection.
		/// </summary>
		public FtpConnection Connection => _connection;

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpTlsDebugEventArgs"></see> class.
		/// </summary>
		public FtpTlsDebugEventArgs(FtpConnection connection, TlsDebugEventArgs debugEvent) : base(debugEvent.Type,
			debugEvent.Source, debugEvent.Level)
		{
			_connection = connection;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpTlsDebugEventArgs"></see> class.
		/// </summary>
		internal FtpTlsDebugEventArgs(FtpConnection connection, TlsDebugEventArgs debugEvent, byte[] buffer) : base(debugEvent.Type, debugEvent.Source, debugEvent.Level, buffer, 0, buffer.Length)
		{
			_connection = connection;
		}
	}
}
