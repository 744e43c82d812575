using System;
using System.Net.Sockets;
using Rebex.Diagnostics;

namespace Rebex.Net
{
	/// <summary>
	/// A simple processing wrapper for socket servers.
	/// </summary>
	internal interface ISessionRunner
	{
		/// <summary>
		/// Associates the session with given socket.
		/// </summary>
		/// <param name="socket">A socket instance associated with the client who made the
		/// connection.</param>
		/// <remarks>
		/// This method supplies a socket to the session and starts the session processing.
		/// It should be called immediately after the socket is accepted by the server.
		/// This method returns immediately. The conversation ends when a connection
		/// is broken by the client, or when <see cref="IDisposable.Dispose"/> method
		/// is called.
		/// </remarks>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		void Start(Socket socket);

		/// <summary>
		/// Raises the service specific error event.
		/// </summary>
		/// <param name="level">Log level of the error.</param>
		/// <param name="description">Error description.</param>
		/// <param name="error">Exception thrown.</param>
		/// <remarks>
		/// This method raises the service specific error event and specifies whether the failure resulted
		/// from a normal connection lost (this is natural error, related with current work and it should
		/// be logged). Only errors with higher level will cause error log message.
		/// </remarks>
		void ReportError(LogLevel level, string description, Exception error);
	}
}
