/*
 * Lets a handler check for ClientHelloReceived subscribers, raise the event with prepared args,
 * and write log messages.
 */
using Rebex.Security.Certificates;
using Rebex.Net;

namespace Rebex.Net.Internal
{
	internal interface IClientHelloEventSource
	{
		#region Properties

		bool HasClientHelloReceivedHandler { get; }

		#endregion

		#region Events

		void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs args);

		#endregion

		#region Interfaces
		ILogWriter Logger { get; }
		#endregion
	}
}
