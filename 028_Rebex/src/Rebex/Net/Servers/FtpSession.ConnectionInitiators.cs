/*
 * Negotiates the passive data connection for PASV and EPSV, and answers PBSZ. The negotiation
 * closes any earlier data connection, then checks the REST state, the mode and the parameter
 * against the control connection's address family. It binds a listener in the configured port
 * range and replies with either the port alone (EPSV) or an IPv4 address plus a split port (PASV).
 * For PASV, a custom getter may remap that address and port. The EPSV ALL flag persists in the
 * session, so later PASV commands are refused.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net.Servers;

/// <summary>
/// Decomposition of FtpSession class.
/// </summary>
internal partial class FtpSession
{
	private async Task NegotiatePassiveDataConnection(string commandName, bool epsvMode, string param)
	{
		// Any earlier data connection is closed first, so each negotiation replaces it instead of
		// leaving two open.
		await CloseDataConnection(false).ConfigureAwait(false);

		if (!await CheckDataConnectionAllowed().ConfigureAwait(false))
			return;

		// A pending REST offset is cleared and the command is refused, so the client has to issue
		// REST again.
		if (_state.RestartOffset > 0)
		{
			_state.RestartOffset = 0;
			await SendReply(RestPendingReplyFormat, commandName).ConfigureAwait(false);
			return;
		}

		// after 'EPSV ALL', only extended passive mode is accepted
		if (_ftpExtendedPassiveMode && !epsvMode)
		{
			await SendReply(EpsvAllOnlyReply).ConfigureAwait(false);
			return;
		}

		if (epsvMode)
		{
			switch (param)
			{
				case "1":
					// EPSV 1 needs an IPv4 control connection and EPSV 2 needs IPv6, while an
					// empty parameter accepts either family.
					if (_controlConnection.LocalEndPoint.AddressFamily != AddressFamily.InterNetwork)
					{
						await SendReply("522 Network protocol not supported. Use (2).").ConfigureAwait(false);
						return;
					}
					break;

				case "2":
					if (_controlConnection.LocalEndPoint.AddressFamily != AddressFamily.InterNetworkV6)
					{
						await SendReply("522 Network protocol not supported. Use (1).").ConfigureAwait(false);
						return;
					}
					break;

				case "ALL":
					// The flag stays set for the session, so any later PASV gets EpsvAllOnlyReply.
					_ftpExtendedPassiveMode = true;

					await SendReply("200 EPSV OK.").ConfigureAwait(false);
					return;

				case "":
					break;

				default:
					await SendReply("522 Network protocol not supported. Use one of (1,2).").ConfigureAwait(false);
					return;
			}
		}
		else
		{
			// PASV takes no argument, and its reply can only carry an IPv4 address, so IPv6
			// clients are sent to EPSV.
			if (param.Length > 0)
			{
				await SendReply(InvalidParameterReply).ConfigureAwait(false);
				return;
			}
			else if (_controlConnection.LocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
			{
				await SendReply(EpsvRequiredReply).ConfigureAwait(false);
				return;
			}
		}

		// The listener uses the control connection's address family and is bound to its local
		// address.
		_passiveSocket = new Socket(_controlConnection.LocalEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

		LogVerbose("{0}::binding.", commandName);

		var portRange = _server.FtpDataPortRange ?? PortRange.Any;
		int dataPort = portRange.BindSocket(_passiveSocket, _controlConnection.LocalEndPoint.Address);

		// A non-positive port means nothing was bound, so the socket is closed before the failure
		// reply.
		if (dataPort <= 0)
		{
			ClosePassiveSocket(false);
			await SendReply("550 No free port available.").ConfigureAwait(false);
			return;
		}

		LogVerbose("{0}::listening({1}).", commandName, _passiveSocket.LocalEndPoint);
		// The backlog is one, since a single data connection is expected per negotiation.
		_passiveSocket.Listen(backlog: 1);

		if (_controlConnection.HasPendingOutput)
			await _controlConnection.FlushAsync().ConfigureAwait(false);

		#region Enter Passive Mode

		if (epsvMode)
		{
			// |||port|
			await SendReply("229 Entering Extended Passive Mode (|||{0}|)", dataPort).ConfigureAwait(false);
		}
		else
		{
			// A configured server address takes precedence over the local address of the control
			// connection.
			IPAddress address = _server.FtpServerAddress ?? _controlConnection.LocalEndPoint.Address;

			var customGetter = _server.FtpGetServerEndPoint;
			if (customGetter != null)
			{
				// custom FtpGetServerEndPoint

				bool passiveResolutionFailed = false;
				try
				{
					// If the task or its result is null, the proposed address and port are kept
					// unchanged.
					var task = customGetter(_serverSession, new(address, dataPort));
					if (task != null)
					{
						var ret = await task.ConfigureAwait(false);
						if (ret != null)
						{
							// Any non-IPv4 result is a failure, because the 227 reply cannot
							// encode it.
							if (ret.AddressFamily != AddressFamily.InterNetwork)
							{
								passiveResolutionFailed = true;
								LogError("IPv4 address is required (got {0}).", ret.Address);
							}
							else
							{
								address = ret.Address;
								dataPort = ret.Port;
							}
						}
					}
				}
				catch (Exception e)
				{
					passiveResolutionFailed = true;
					Log(LogLevel.Error, "An error occurred in custom PASV handler: {0}", e, false);
				}

				if (passiveResolutionFailed)
				{
					ClosePassiveSocket(false);
					await SendReply("550 Port resolution failure.").ConfigureAwait(false);
					return;
				}
			}

			// h1,h2,h3,h4,port1,port2
			byte p1 = (byte)(dataPort >> 8);
			// For example, port 50000 gives p1 = 195 and p2 = 80, since 195*256+80 = 50000.
			byte p2 = (byte)(dataPort & 0xff);

			await SendReply("227 Entering Passive Mode ({0},{1},{2})",
				address.ToString().Replace('.', ','),
				p1,
				p2
			).ConfigureAwait(false);
		}
		#endregion

		// The passive data connection is stored with the current data channel security setting.
		_state.DataConnection = CreateDataConnection(DataConnectionMode.Passive, _state.DataChannelSecurity, null);
	}

	private async Task ExecPBSZ(string pappar)
	{
		// Without TLS on the control connection, PBSZ is refused, and the reply says the command
		// is disabled when protection is off.
		if (!_controlConnection.IsSecure)
		{
			if (_ftpProtection == FtpProtection.Disabled)
			{
				await SendReply("502 'PBSZ' command disabled.").ConfigureAwait(false);
			}
			else
			{
				await SendReply(PbszRequiresTlsReply).ConfigureAwait(false);
			}
		}
		else
		{
			// Only a buffer size of "0" is accepted.
			if (pappar == "0")
			{
				await SendReply("200 PBSZ OK.").ConfigureAwait(false);
			}
			else
			{
				await SendReply(InvalidParameterReply).ConfigureAwait(false);
			}
		}
	}
}
