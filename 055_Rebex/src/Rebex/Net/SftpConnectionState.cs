namespace Rebex.Net
{
	/// <summary>
	/// Represents the connection state of the <see cref="Sftp"/> object.
	/// </summary>
	/// <remarks>
	/// The <see cref="SftpConnectionState"/> encapsulates the information
	/// about the connection state or details about the recent connection failure.
	/// This immutable class is returned by the <see cref="Sftp.CheckConnection()"/> method.
	/// </remarks>
	public class SftpConnectionState
	{	
		/// <summary>
		/// Predefined connection state that corresponds to 0 (success) connection code.
		/// </summary>
		internal static readonly SftpConnectionState OK = new SftpConnectionState(true, 0);

		/// <summary>
		/// Gets whether the connection state corressponds to successfully
		/// established connection.
		/// </summary>
		/// <value>
		/// true if the connection state represents success, false otherwise.
		/// </value>
		public bool Connected
		{
			get
			{
				return _connected;
			}
		}

		/// <summary>
		/// Gets the corresponding native error code.
		/// </summary>
		/// <remarks>
		/// If the connection succeeded, returns 0.
		/// Otherwise, returns a non-zero value which more detailly specifies
		/// the cause of the connection failure.
		/// </remarks>
		/// <value>
		/// 0 (success) or non-zero error code (failure)
		/// </value>
		/// <seealso cref="Sftp.CheckConnection"/>
		public int NativeErrorCode
		{
			get
			{
				return _errorCode;
			}
		}

		readonly bool _connected;
		readonly int _errorCode;

		/// <summary>
		/// Creates a new <see cref="SftpConnectionState"/> object.
		/// </summary>
		/// <param name="connected">true for a successful connection, false otherwise.</param>
		/// <param name="errorCode">Native error code, 0 if connection was successful.</param>
		internal SftpConnectionState(bool connected, int errorCode)
		{
			// The fields are readonly, so an instance cannot change after construction; OK can
			// therefore be shared as a single instance.
			_connected = connected;
			_errorCode = errorCode;
		}
	}
}
