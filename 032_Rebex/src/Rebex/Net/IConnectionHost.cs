using System;
using System.Net.Sockets;
using Rebex;
using Rebex.Diagnostics;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Threading;

namespace Rebex.Net {
	/// <summary>
	/// Implemented by the component that owns a connection, so it can adjust the socket's options
	/// before the connection is made and route log messages, with any related exception, at the
	/// given severity.
	/// </summary>
	internal interface IConnectionHost {
		/// <summary>
		/// Called with the <see cref='System.Net.Sockets.Socket'/> before it is used for connection.
		/// </summary>
		/// <param name="socket">
		/// The <see cref='System.Net.Sockets.Socket'/> to be connected.
		/// </param>
		/// <exclude />
		void OnBeforeConnect(Socket socket);

		/// <summary>
		/// Emits a log message.
		/// </summary>
		/// <param name="level">
		/// Log level of the message.
		/// </param>
		/// <param name="message">
		/// Text of the message.
		/// </param>
		/// <param name="error">
		/// An exception associated with the message.
		/// </param>
		/// <exclude />
		void Log(LogLevel level, String message, Exception error);
	}
}
