namespace ipksn
{
	/// <summary>
	/// Provides support for lifecycle management and interaction with the transport layer.
	/// </summary>
	internal interface ISocketHandler
	{
		void ConfigureSocket(System.Net.Sockets.Socket socket);
		System.Threading.Tasks.Task ConfigureSocketAsync(System.Net.Sockets.Socket socket);
		
		/// <summary>
		/// Writes a detailed message to the log
		/// </summary>
		/// <param name="level">
		/// Log level the message should appear as
		/// </param>
		/// <param name="message">
		/// Informational message to write to the log
		/// </param>
		/// <param name="ex">
		/// Exception to include in the log
		/// </param>
		///
		/// <returns>
		/// none
		/// </returns>
		///
		/// <remarks>
		/// This method is typically used for internal logging.
		///
		/// If an exception info is specified, it is printed out after the message.
		/// </remarks>
		void Log(Rebex.LogLevel level, string message, System.Exception ex);
	}
}
