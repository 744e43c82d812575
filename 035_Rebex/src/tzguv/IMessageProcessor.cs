/*
 * Declares a contract for objects that take protocol messages and expose readiness and state.
 */
using System.Diagnostics;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace tzguv
{
	internal interface IMessageProcessor
	{
		bool IsReady { get; }
		void Process(ProtocolMessage message);
		ProcessorState State { get; }
	}

}
