/*
 * Runs one SOCKS version 5 client session over a channel: it negotiates an authentication method,
 * optionally checks a user name and password, reads one request, then either connects outward or
 * waits for an inbound connection. Each outcome is answered with a SOCKS reply carrying a status
 * and an address. On success, bytes are relayed both ways until both copy loops end. qujhx drives
 * these steps in protocol order, and negotiation, authentication and request parsing all read
 * through one shared mklxh reader. The actual connect and bind work is delegated to callbacks in
 * the server's settings, and emvvu tears everything down.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal class sxpsa : IDisposable
	{
		/// <summary>
		/// Size of the pooled buffer rented separately for each relay direction (64 KiB).
		/// </summary>
		private const int BufferSize = 65536;

		private const byte SocksVersion = 5;

		private const byte AuthVersion = 1;

		private const string VersionMismatchMessage = "Expected SOCKS protocol version.";

		/// <summary>
		/// Shared by all instances; Interlocked.Increment gives each session a distinct id, which
		/// also tags its logger.
		/// </summary>
		private static int instanceCounter;

		private readonly CancellationTokenSource cancellation;

		private eqafg clientChannel;

		private Socket clientSocket;

		private eqafg targetChannel;

		private readonly hohhh settings;

		private readonly inutc owner;

		private readonly wgbsj logger;

		private int id;

		private EndPoint requestedEndPoint;

		private EndPoint boundEndPoint;

		internal int vckup
		{
			get
			{
				return id;
			}
			private set
			{
				id = value;
			}
		}

		/// <summary>
		/// The socket is kept as well as wrapped, so logging can report its remote and local
		/// endpoints; sessions built from a bare channel log a placeholder instead.
		/// </summary>
		public sxpsa(Socket socket, inutc server)
			: this(new cpcod(socket), server)
		{
			if (socket == null)
			{
				throw new ArgumentNullException();
			}
			clientSocket = socket;
		}

		public sxpsa(eqafg channel, inutc server)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(global::gp.he(89384));
			}
			if (server == null)
			{
				throw new ArgumentNullException(global::gp.he(11434));
			}
			clientChannel = channel;
			cancellation = new CancellationTokenSource();
			settings = server.yztjm;
			owner = server;
			vckup = Interlocked.Increment(ref instanceCounter);
			logger = server.yztjm.xldog.erwbk(typeof(sxpsa), vckup);
			logger.fsulu((jvmqm)20, global::gp.he(89333), global::gp.he(89406), vckup, owner.isizr);
		}

		public EndPoint csmcf
		{
			get
			{
				return requestedEndPoint;
			}
			private set
			{
				requestedEndPoint = value;
			}
		}

		public EndPoint qwhiz
		{
			get
			{
				return boundEndPoint;
			}
			private set
			{
				boundEndPoint = value;
			}
		}

		/// <summary>
		/// Cancels first so a pending bind callback sees the token, then releases the channels and
		/// socket. SafeDispose nulls each field atomically, so this can run after a relay and again
		/// from Dispose without disposing anything twice.
		/// </summary>
		public void emvvu()
		{
			cancellation.Cancel();
			SafeDispose(ref clientChannel, global::gp.he(89362));
			SafeDispose(ref clientSocket, global::gp.he(89441));
			SafeDispose(ref targetChannel, global::gp.he(89463));
		}

		public void Dispose()
		{
			emvvu();
			logger.hdjwl((jvmqm)20, global::gp.he(89333), global::gp.he(89412), vckup);
		}

		public async Task qujhx()
		{
			// This single reader carries buffered bytes from one protocol stage to the next, so it
			// must not be recreated between stages.
			mklxh reader = new mklxh(new pehzp<byte>(1024), clientChannel);
			ymgay method = await NegotiateMethodAsync(reader, clientChannel).ConfigureAwait(false);
			// Method byte 0 (no authentication) proceeds directly, while mcohs proceeds only if
			// the credentials validate. Any other result, including the fallback from negotiation,
			// ends the session after the negotiation reply.
			if ((byte)method == 0 || (method == ymgay.mcohs && await AuthenticateAsync(reader, clientChannel, settings.ctzli).ConfigureAwait(false)))
			{
				SocksRequest request = await ReadRequestAsync(reader).ConfigureAwait(false);
				if (request == null)
				{
					return;
				}
				switch (request.Command)
				{
				case rjvou.jmaai:
					await HandleConnectAsync(request.Target).ConfigureAwait(false);
					break;
				case rjvou.cinwz:
					// BIND is served only when settings.xokit allows it; otherwise it gets the
					// same reply as an unknown command.
					if (settings.xokit)
					{
						await HandleBindAsync(request.Target).ConfigureAwait(false);
					}
					else
					{
						await SendReplyAsync(clkha.jjazu, null).ConfigureAwait(false);
					}
					break;
				default:
					await SendReplyAsync(clkha.jjazu, null).ConfigureAwait(false);
					break;
				}
			}
		}

		private Task RelayAsync(eqafg target)
		{
			// Two independent copy loops, client-to-target and target-to-client, combined through
			// rlpyr.upohs.
			return rlpyr.upohs(new Task[2]
			{
				CopyAsync(clientChannel, target, BufferSize, true),
				CopyAsync(target, clientChannel, BufferSize, false)
			});
		}

		private async Task CopyAsync(eqafg source, eqafg destination, int bufferSize, bool fromClient)
		{
			using (upshc<ArraySegment<byte>> rental = naxma<byte>.xtljw.hxyab(bufferSize))
			{
				ArraySegment<byte> buffer = rental.hizgy;
				while (true)
				{
					// A read of 0 bytes marks the end of the source; after the loop, xcifa is
					// called on the destination.
					int num = await source.eizmr(buffer).ConfigureAwait(continueOnCapturedContext: false);
					if (num == 0)
					{
						break;
					}
					await lokbc.dpvjo(destination, new ArrayView<byte>(buffer.Array, 0, num)).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			await destination.xcifa().ConfigureAwait(false);
		}

		private static byte[] EncodeEndPoint(EndPoint endPoint, out hzbtv addressType, out ushort port)
		{
			byte[] array;
			ushort endPointPort;
			// Null encodes as the 4-byte IPv4 any address with port 0, which gives failure replies
			// a well-formed address field.
			if (!(endPoint is IPEndPoint iPEndPoint))
			{
				if (!(endPoint is DnsEndPoint dnsEndPoint))
				{
					if (endPoint == null)
					{
						port = 0;
						addressType = hzbtv.wdtmv;
						return IPAddress.Any.GetAddressBytes();
					}
					throw new NotSupportedException();
				}
				// A host name becomes a length byte followed by its ASCII bytes, e.g. an
				// 11-character host yields 12 bytes.
				array = new byte[1 + dnsEndPoint.Host.Length];
				array[0] = (byte)dnsEndPoint.Host.Length;
				Encoding.ASCII.GetBytes(dnsEndPoint.Host, 0, dnsEndPoint.Host.Length, array, 1);
				addressType = hzbtv.hqtmx;
				endPointPort = (ushort)dnsEndPoint.Port;
			}
			else
			{
				array = iPEndPoint.Address.GetAddressBytes();
				// Four address bytes mean IPv4; anything else (16 bytes) is reported with the IPv6
				// type.
				addressType = ((array.Length == 4) ? hzbtv.wdtmv : hzbtv.kjybz);
				endPointPort = (ushort)iPEndPoint.Port;
			}
			port = endPointPort;
			return array;
		}

		private async Task HandleBindAsync(EndPoint endPoint)
		{
			jifuw binding = null;
			jyhmm bind = settings.pxlhr;
			if (bind != null)
			{
				// A missing callback, or one returning null, results in the failure reply.
				binding = bind(endPoint, cancellation.Token);
			}
			if (binding == null)
			{
				await SendReplyAsync(clkha.mlbec, null).ConfigureAwait(false);
				return;
			}
			EndPoint listenEndPoint = await binding.mmccd.ConfigureAwait(false);
			// BIND sends two replies: this first one announces the listening endpoint, and the
			// second names the peer that connected.
			await SendReplyAsync(clkha.ufrnz, listenEndPoint).ConfigureAwait(false);
			logger.jwawn((jvmqm)20, global::gp.he(89333), global::gp.he(86657), vckup, (clientSocket != null) ? clientSocket.RemoteEndPoint : (object)global::gp.he(27903), (clientSocket != null) ? clientSocket.LocalEndPoint : (object)global::gp.he(27903), listenEndPoint);
			// Waits here until a peer connects to the listener; the relay starts only after the
			// second reply.
			oahyk connection = await binding.winvb.ConfigureAwait(false);
			targetChannel = connection.faggs;
			await SendReplyAsync(clkha.ufrnz, connection.rcvgu).ConfigureAwait(false);
			await RelayAsync(connection.faggs).ConfigureAwait(false);
			emvvu();
		}

		private async Task HandleConnectAsync(EndPoint endPoint)
		{
			// With no connect callback configured, every CONNECT fails with the mlbec reply.
			vygeu connect = settings.atiig;
			oahyk connection = null;
			if (connect != null)
			{
				connection = await connect(endPoint).ConfigureAwait(continueOnCapturedContext: false);
			}
			if (connection == null)
			{
				await SendReplyAsync(clkha.mlbec, null).ConfigureAwait(continueOnCapturedContext: false);
				return;
			}
			// Endpoints are recorded before the reply so csmcf and qwhiz are already set while the
			// relay runs.
			csmcf = endPoint;
			qwhiz = connection.bkyys;
			targetChannel = connection.faggs;
			await SendReplyAsync(clkha.ufrnz, connection.bkyys).ConfigureAwait(continueOnCapturedContext: false);
			logger.jwawn((jvmqm)20, global::gp.he(89333), global::gp.he(86567), vckup, (clientSocket != null) ? clientSocket.RemoteEndPoint : (object)global::gp.he(27903), (clientSocket != null) ? clientSocket.LocalEndPoint : (object)global::gp.he(27903), (object)connection.bkyys ?? global::gp.he(27903), endPoint);
			await RelayAsync(connection.faggs).ConfigureAwait(continueOnCapturedContext: false);
			emvvu();
		}

		private async Task<ymgay> NegotiateMethodAsync(mklxh reader, ltoor writer)
		{
			// The greeting is version, method count, then that many method bytes. A count of zero
			// is rejected by the atqvu predicate.
			await reader.zoatp(2).ConfigureAwait(false);
			reader.rsqxw((byte)5, global::gp.he(86604));
			byte count = reader.atqvu((byte value) => value != 0, global::gp.he(86957));
			await reader.zoatp(count).ConfigureAwait(false);
			ymgay method = ymgay.cmkwx;
			using (ArrayView<byte>.Enumerator enumerator = reader.fpnnw.hdkdh(count).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ymgay candidate = (ymgay)enumerator.Current;
					// The first offered method matching the configuration wins: 0 when there is no
					// validator, mcohs when one is set. If none match, cmkwx is sent back.
					if ((settings.ctzli == null && (byte)candidate == 0) || (settings.ctzli != null && candidate == ymgay.mcohs))
					{
						method = candidate;
						break;
					}
				}
			}
			// The list is read in place through hdkdh, then efbbc is called with the same count
			// before the reply is sent.
			reader.fpnnw.efbbc(count);
			await SendPairAsync(writer, 5, (byte)method).ConfigureAwait(false);
			return method;
		}

		private async Task<SocksRequest> ReadRequestAsync(mklxh reader)
		{
			// The header is version, command, a byte that must be 0, then the address type; each
			// case below then waits for exactly its address plus 2 port bytes.
			await reader.zoatp(4).ConfigureAwait(false);
			reader.rsqxw((byte)5, global::gp.he(86604));
			rjvou command = reader.zspgv<rjvou>();
			reader.rsqxw((byte)0, null);
			hzbtv addressType = reader.zspgv<hzbtv>();
			switch (addressType)
			{
			case hzbtv.wdtmv:
			{
				// IPv4: 4 address bytes plus 2 port bytes.
				await reader.zoatp(6).ConfigureAwait(false);
				byte[] address = reader.knpzf(4);
				ushort port = reader.bljaf();
				return new SocksRequest
				{
					Command = command,
					Target = new IPEndPoint(new IPAddress(address), port)
				};
			}
			case hzbtv.kjybz:
			{
				// IPv6: 16 address bytes plus 2 port bytes.
				await reader.zoatp(18).ConfigureAwait(false);
				byte[] address = reader.knpzf(16);
				ushort port = reader.bljaf();
				return new SocksRequest
				{
					Command = command,
					Target = new IPEndPoint(new IPAddress(address), port)
				};
			}
			case hzbtv.hqtmx:
			{
				byte hostLength = await reader.shxph().ConfigureAwait(false);
				// The length byte is read first, then the name and port, e.g. length 11 waits for
				// 13 more bytes.
				await reader.zoatp(hostLength + 2).ConfigureAwait(false);
				string host = reader.sqhcx(hostLength, (ArrayView<byte> segment) => Encoding.ASCII.GetString(segment.Array, segment.Offset, hostLength));
				ushort port = reader.bljaf();
				return new SocksRequest
				{
					Command = command,
					Target = new DnsEndPoint(host, port)
				};
			}
			default:
				// An unknown address type is answered here, and null tells qujhx to stop without a
				// further reply.
				await SendReplyAsync(clkha.cymmr, null).ConfigureAwait(false);
				return null;
			}
		}

		private void SafeDispose<T>(ref T item, string name) where T : class
		{
			// Exchange takes ownership of the reference, so concurrent callers cannot both dispose
			// it; failures are logged, not rethrown.
			IDisposable disposable = Interlocked.Exchange(ref item, null) as IDisposable;
			if (disposable != null)
			{
				try
				{
					disposable.Dispose();
				}
				catch (Exception error)
				{
					logger.fsulu((jvmqm)30, global::gp.he(89333), global::gp.he(86703), name, error);
				}
			}
		}

		private async Task SendReplyAsync(clkha reply, EndPoint endPoint)
		{
			hzbtv addressType;
			ushort port;
			byte[] address = EncodeEndPoint(endPoint, out addressType, out port);
			// 4 header bytes + address + 2 port bytes, e.g. 10 bytes for IPv4. The pooled buffer
			// may be longer, so only length bytes are sent.
			int length = 6 + address.Length;
			byte[] buffer = naxma<byte>.xtljw.gtmhd(length);
			try
			{
				buffer[0] = 5;
				buffer[1] = (byte)reply;
				buffer[2] = 0;
				buffer[3] = (byte)addressType;
				Array.Copy(address, 0, buffer, 4, address.Length);
				mzwzo.azgyo(buffer, 4 + address.Length, port);
				await lokbc.dpvjo(clientChannel, new ArrayView<byte>(buffer, 0, length)).ConfigureAwait(false);
			}
			finally
			{
				naxma<byte>.xtljw.zwatu(buffer, false);
			}
		}

		private async Task<bool> AuthenticateAsync(mklxh reader, ltoor writer, buiws validator)
		{
			// Waits for the version byte and user name length, then for the name plus the password
			// length byte; the password itself is read by wwxio.
			await reader.zoatp(2).ConfigureAwait(false);
			reader.rsqxw((byte)1, null);
			byte userNameLength = reader.ztova();
			await reader.zoatp(userNameLength + 1).ConfigureAwait(false);
			string userName = reader.sqhcx(userNameLength, (ArrayView<byte> segment) => Encoding.ASCII.GetString(segment.Array, segment.Offset, userNameLength));
			byte passwordLength = reader.ztova();
			string password = await reader.wwxio(passwordLength, (ArrayView<byte> segment) => Encoding.ASCII.GetString(segment.Array, segment.Offset, passwordLength)).ConfigureAwait(false);
			bool accepted = await validator(userName, password).ConfigureAwait(false);
			// The same success and failure codes as SOCKS replies are reused as the status byte,
			// sent after the version byte 1.
			clkha status = accepted ? clkha.ufrnz : clkha.mlbec;
			await SendPairAsync(writer, 1, (byte)status).ConfigureAwait(false);
			return accepted;
		}

		/// <summary>
		/// Both the method selection and the authentication status are two-byte replies sent
		/// through this helper.
		/// </summary>
		private static async Task SendPairAsync(ltoor writer, byte first, byte second)
		{
			byte[] buffer = naxma<byte>.xtljw.gtmhd(2);
			try
			{
				buffer[0] = first;
				buffer[1] = second;
				await lokbc.dpvjo(writer, new ArrayView<byte>(buffer, 0, 2)).ConfigureAwait(false);
			}
			finally
			{
				naxma<byte>.xtljw.zwatu(buffer, false);
			}
		}

		private class SocksRequest
		{
			public rjvou Command;

			public EndPoint Target;
		}
	}
}
