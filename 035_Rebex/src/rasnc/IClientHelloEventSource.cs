/*
 * ClientHelloHandler uses this contract: it checks HasClientHelloReceivedHandlers before building
 * event args, calls OnClientHelloReceived to raise the event, and writes Info and Error entries
 * through Logger.
 */
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;

namespace rasnc
{
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Security.Cryptography;
	using rasnc;
	using System.Net.Sockets;
	using Rebex.Security.Certificates;
	using System.Security.Cryptography.X509Certificates;


	interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandlers { get; }

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs args);

		ltqss Logger { get; }
	}
}
