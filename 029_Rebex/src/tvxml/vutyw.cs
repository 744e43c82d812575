/*
 * Turns a blocking utbsj socket into a channel by running its Send and Receive inside tasks
 * returned by hcrrp.hqdvo. On receive, interrupted, aborted and would-block errors, as well as
 * ObjectDisposedException, come back as 0 bytes. The state object brackets each receive with rrhfa
 * and yiqqf, and each send with eehwk and fgoax. The closing call sits in a finally block so it
 * still runs when the socket throws. Disposal shuts down sending and then atomically takes the
 * socket and disposes it.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace tvxml
{
	internal sealed class vutyw :
		sfvgb
	{
		#region Private consts

		private const int InterruptedError = 10004; // socket was closed by call (e.g. Socket.Close())
		private const int OperationAbortedError = 995; // blocking call was cancelled via Socket.Close.
		private const int WouldBlockError = 10035; // a non-blocking socket operation could not be completed immediately

		#endregion

		#region PRIVATE FIELDS

		private readonly hvgqq<vutyw> state;

		private utbsj innerSocket;

		#endregion

		public vutyw(utbsj socket)
		{
			if (socket == null) { throw new ArgumentNullException(nameof(socket)); }

			innerSocket = socket;
			// dgqjh, one utbsj implementation, treats -1 as its no-limit value hbvrb.
			innerSocket.Timeout = -1; // default to infinite timeout--it'll be handled in the channel/socket adapter code

			state = new hvgqq<vutyw>();
		}

		public void Dispose()
			=> DisposeAsync().AsTask().Wait();

		public ValueTask DisposeAsync()
			=> DisposeCoreAsync();

		#region HIDDEN INTERFACE SHVEO

		int shveo.Timeout
		{
			get { return innerSocket.Timeout; }
			set { innerSocket.Timeout = value; }
		}

		bool shveo.acioy(int microSeconds)
			=> innerSocket.Poll(microSeconds, pxrsx.torsh);

		int shveo.bidrw(byte[] buffer, int offset, int count)
		{
			state.jouyu();
			// rrhfa is called before the try so that the yiqqf in the finally block always pairs
			// with it.
			state.rrhfa();
			try
			{
				return innerSocket.Receive(buffer, offset, count, SocketFlags.None);
			}
			catch (SocketException e)
			{
				int l = kimzl.kbvan(e);
				if (l == InterruptedError ||
					l == OperationAbortedError ||
					l == WouldBlockError)
				{
					// These errors become 0, which callers treat the same as end of stream.
					return 0;
				}
				throw;
			}
			catch (ObjectDisposedException)
			{
				return 0;
			}
			finally
			{
				state.yiqqf();
			}
		}

		int shveo.zrjwk(byte[] buffer, int offset, int count)
		{
			state.jouyu();
			state.bdibh();
			state.eehwk();
			try
			{
				return innerSocket.Send(buffer, offset, count, SocketFlags.None);
			}
			finally
			{
				state.fgoax();
			}
		}

		void shveo.Close()
			=> Dispose();

		#endregion

		#region CHANNEL OPERATIONS

		public Task<int> glzdy(ArraySegment<byte> buffer)
		{
			state.jouyu();
			state.bdibh();
			state.eehwk();
			// eehwk runs before the task is created, and fgoax runs inside the task after Send
			// returns, so the pair spans the whole send.
			return hcrrp.hqdvo<int>(() =>
			{
				try
				{
					return innerSocket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				finally
				{
					state.fgoax();
				}
			});
		}

		public Task<int> awcpv(ArraySegment<byte> buffer)
		{
			state.jouyu();
			state.rrhfa();
			return hcrrp.hqdvo<int>(() =>
			{
				try
				{
					return innerSocket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				catch (SocketException e)
				{
					int l = kimzl.kbvan(e);
					if (l == InterruptedError ||
						l == OperationAbortedError ||
						l == WouldBlockError)
					{
						return 0;
					}
					throw;
				}
				catch (ObjectDisposedException)
				{
					return 0;
				}
				finally
				{
					state.yiqqf();
				}
			});
		}

		public Task xgajd()
		{
			state.jouyu();
			return ShutdownSendAsync();
		}

		#endregion

		public override string ToString()
		{
			state.jouyu();
			return shyef.sbrqz("Channel Info: {0}", state);
		}

#pragma warning disable 1998
		[AsyncMethodBuilder(typeof(AsyncValueTaskMethodBuilder))]
		private async ValueTask DisposeCoreAsync()
		{
			// Send shutdown errors reach the caller, while disposal errors are swallowed; the
			// socket is disposed either way.
			try
			{
				// If the shutdown throws, the finally block still disposes the socket and the
				// exception then reaches the caller.
				await ShutdownSendAsync().ConfigureAwait(false);
			}
			finally
			{
				try
				{
					await state.dnsop(DisposeSocket).ConfigureAwait(false);
				}
				catch (Exception)
				{
					// we really don't care too much about errors during the disposal operation
					// NOP
				}
			}
		}
#pragma warning restore 1998

		private Task ShutdownSendAsync()
			=> state.vfgzl(ShutdownSend);

		private Task DisposeSocket()
		{
			// Exchange hands the socket to only one caller. A repeated disposal sees null and
			// returns.
			utbsj s = System.Threading.Interlocked.Exchange(ref innerSocket, null);
			if (s == null)
			{
				// nothing to do
				return hcrrp.osqqq;
			}

			// Dispose is used when the socket supports it, and Close otherwise.
			IDisposable disposable = s as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			else
			{
				s.Close();
			}

			return hcrrp.osqqq;
		}

		private Task ShutdownSend()
		{
			innerSocket.Shutdown(SocketShutdown.Send);

			return hcrrp.osqqq;
		}

		/// <summary>
		/// Exposes the utbsj through ywcjr, while rudpa gives dygwr; lnvaz does the reverse.
		/// </summary>
		public uhxue<utbsj> ywcjr => euumt.lwzuf(innerSocket);

		public uhxue<Socket> rudpa => uhxue<Socket>.dygwr;
	}
}
