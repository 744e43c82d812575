/*
 * Per-handshake context giving the connection id, server name, logger, options and role, plus
 * receive and send timeouts.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

using xaaom;

namespace xaaom
{
	internal interface IHandshakeInfo
	{
		int ConnectionId { get; }
		string ServerName { get; }
		fvhqk Logger { get; }
		fllvt Options { get; }
		bool IsClient { get; }
		void Reset();
		/// <summary>
		/// Initialize supplies every value the getters expose, along with a timeout and parameters.
		/// </summary>
		void Initialize(int connectionId, string serverName, fllvt options, bool isClient, fvhqk logger, int timeout, ffxci<bggtg> parameters);
		int GetReceiveTimeout();
		int GetSendTimeout();
	}
}
