using System;

using Rebex.Net;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <summary>
	/// Represents the state of <see cref="Rebex.Net.Ftp"/> session with the server.
	/// </summary>
	/// <seealso cref='Rebex.Net.Ftp.State'/>
	/// <seealso cref="Rebex.Net.Ftp" />
	/// <exclude />
	[Serializable]
	public class FtpConnectionState
	{
		/// <summary>
		/// This is a shared instance for a healthy connection with error code 0. Sharing it is
		/// possible because both fields are readonly.
		/// </summary>
		internal static readonly FtpConnectionState OK = new FtpConnectionState(true, 0);

		readonly bool _connected;
		readonly int _errorCode;

		/// <summary>
		/// Gets a boolean value which indicates whether the TCP session is still valid.
		/// </summary>
		public bool Connected { get { return _connected; } }

		/// <summary>
		/// Gets integral value of exception which occured as socket transport error.
		/// </summary>
		public int NativeErrorCode { get { return _errorCode; } }

		/// <summary>
		/// The constructor is internal, so instances are created only inside this assembly.
		/// </summary>
		internal FtpConnectionState(bool connected, int errorCode)
		{
			_connected = connected;
			_errorCode = errorCode;
		}
	}
}
