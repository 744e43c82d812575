/*
 * Wraps a System.Net.Sockets.Socket as a channel with three I/O styles: task methods delegated to
 * qiwjq, Begin/End calls that complete reusable yrwgw<int> objects, and blocking afoea calls.
 * Static callbacks find their channel through AsyncState. Closing first shuts down the send
 * direction through state.kkkmd, then releases through state.pbrvg, which calls dlvwf(true) at
 * most once. nszyz and dlvwf are virtual so subclasses can change shutdown and disposal.
 */
using System;
using System.Net.Sockets;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
	internal class ucfwq : oigjf, mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa, oqgfq, afoea
	{
		/// <summary>
		/// If nszyz throws an error it does not tolerate, this await throws and Release is never
		/// reached.
		/// </summary>
		private async uasit CloseAsync()
		{
			await RunShutdown().ConfigureAwait(false);
			await state.pbrvg(new Func<uasit>(Release)).ConfigureAwait(false);
		}

		/// <summary>
		/// The callback delegates are created once and shared by all instances.
		/// </summary>
		static ucfwq()
		{
			receiveCallback = new AsyncCallback(OnReceiveCompleted);
			sendCallback = new AsyncCallback(OnSendCompleted);
		}

		public ucfwq(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			this.socket = socket;
			// The same socket is also kept as a kfstl<Socket>, which oqgfq.laegi returns.
			socketHolder = socket;
			state = new nbyqf<ucfwq>();
			// One result object per direction; thnqd and xkrjj reset it with jxouq and hand back
			// the same instance each call.
			receiveResult = new yrwgw<int>();
			sendResult = new yrwgw<int>();
			disposed = false;
		}

		public System.Threading.Tasks.Task<int> sphyy(ArraySegment<byte> buffer)
		{
			state.mwmcd();
			// sphyy skips the lkqdq call that cfgwv makes.
			return qiwjq.cvnsa(socket, buffer, SocketFlags.None);
		}

		public System.Threading.Tasks.Task<int> cfgwv(ArraySegment<byte> buffer)
		{
			state.mwmcd();
			state.lkqdq();
			return qiwjq.gkqiq(socket, buffer, SocketFlags.None);
		}

		public yrwgw<int> thnqd(ArraySegment<byte> buffer)
		{
			state.mwmcd();
			receiveResult.jxouq();
			// Passing this as the state object lets the static callback reach this channel's
			// socket and receiveResult.
			socket.BeginReceive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, ucfwq.receiveCallback, this);
			return receiveResult;
		}

		public yrwgw<int> xkrjj(ArraySegment<byte> buffer)
		{
			state.mwmcd();
			sendResult.jxouq();
			socket.BeginSend(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, ucfwq.sendCallback, this);
			return sendResult;
		}

		kfstl<System.Net.Sockets.Socket> oqgfq.laegi
		{
			get
			{
				return socketHolder;
			}
		}

		kfstl<Rebex.Net.ISocket> oqgfq.eqbdt
		{
			get
			{
				return kfstl<Rebex.Net.ISocket>.oacfq;
			}
		}

		public override string ToString()
		{
			state.mwmcd();
			return buqhy.hzwmp("Channel Info: {0}", new object[]
			{
				state
			});
		}

		public uasit ewzeg()
		{
			state.mwmcd();
			return RunShutdown();
		}

		public void Dispose()
		{
			fjvuz().GetAwaiter().GetResult();
		}

		public uasit fjvuz()
		{
			return CloseAsync();
		}

		protected virtual uasit nszyz()
		{
			try
			{
				socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException ex)
			{
				// Socket error codes 10053, 10054 and 10038 are ignored, so closing continues. Any
				// other code rethrows.
				int num = aiayt.lxxcn(ex);
				if (num != 10053 && num != 10054 && num != 10038)
				{
					throw;
				}
			}
			return uasit.CompletedTask;
		}

		protected virtual void dlvwf(bool disposing)
		{
			if (disposing)
			{
				// After disposing and nulling the socket, zedpe is called on both result objects.
				socket.Dispose();
				socket = null;
				yrwgw<int> receive = receiveResult;
				if (receive != null)
				{
					receive.zedpe();
				}
				yrwgw<int> send = sendResult;
				if (send == null)
				{
					return;
				}
				send.zedpe();
			}
		}

		private uasit RunShutdown()
		{
			return state.kkkmd(new Func<uasit>(nszyz));
		}

		private uasit Release()
		{
			ReleaseOnce();
			return uasit.CompletedTask;
		}

		private void ReleaseOnce()
		{
			// The flag is set only after dlvwf, so a repeated close skips disposal.
			if (disposed)
			{
				return;
			}
			dlvwf(true);
			disposed = true;
		}

		private static void OnReceiveCompleted(IAsyncResult result)
		{
			ucfwq channel = result.AsyncState as ucfwq;
			try
			{
				// The count or the exception is handed to receiveResult through nadpf or gmciq, so
				// nothing escapes the callback thread.
				int num = channel.socket.EndReceive(result);
				channel.receiveResult.nadpf(num);
			}
			catch (Exception ex)
			{
				channel.receiveResult.gmciq(ex);
			}
		}

		private static void OnSendCompleted(IAsyncResult result)
		{
			ucfwq channel = result.AsyncState as ucfwq;
			try
			{
				int num = channel.socket.EndSend(result);
				channel.sendResult.nadpf(num);
			}
			catch (Exception ex)
			{
				channel.sendResult.gmciq(ex);
			}
		}

		/// <summary>
		/// The value is kept only in the timeout field, which starts at 0.
		/// </summary>
		int afoea.Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		bool afoea.numji(int microSeconds)
		{
			return socket.Poll(microSeconds, SelectMode.SelectRead);
		}

		int afoea.Receive(byte[] buffer, int offset, int count)
		{
			state.mwmcd();
			int result;
			try
			{
				// A disposed socket yields 0 bytes; any other exception is rethrown unchanged.
				result = socket.Receive(buffer, offset, count, SocketFlags.None);
			}
			catch (ObjectDisposedException)
			{
				result = 0;
			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

		int afoea.Send(byte[] buffer, int offset, int count)
		{
			state.mwmcd();
			state.lkqdq();
			int result;
			try
			{
				// No exception mapping is applied here; send errors reach the caller as thrown.
				result = socket.Send(buffer, offset, count, SocketFlags.None);
			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

		void afoea.Close()
		{
			Dispose();
		}

		private static readonly AsyncCallback receiveCallback;

		private static readonly AsyncCallback sendCallback;

		private readonly nbyqf<ucfwq> state;

		private bool disposed;

		private Socket socket;

		private readonly yrwgw<int> receiveResult;

		private readonly yrwgw<int> sendResult;

		[oasrs]
		private kfstl<Socket> socketHolder;

		private int timeout;
	}
}
