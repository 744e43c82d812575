/*
 * Wraps a Rebex.Net.ISocket as a channel that reads and writes either through thread-pool tasks
 * (sphyy, cfgwv) or by blocking calls on the caller's thread (afoea.Receive, afoea.Send). Every
 * read and write first goes through the shared nbyqf state object and releases it in a finally
 * block. Closing runs two steps in order through that state object: first the send direction is
 * shut down, then the socket is released. Receives map three socket error codes and
 * ObjectDisposedException to a result of 0 bytes.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{
	internal sealed class naock : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa, oqgfq, afoea
	{
		/// <summary>
		/// Shutdown must come before Release, because ShutdownSend reads this.socket and Release
		/// sets that field to null.
		/// </summary>
		private async uasit CloseAsync()
		{
			await this.RunShutdown().ConfigureAwait(false);
			await this.state.pbrvg(new Func<uasit>(this.Release)).ConfigureAwait(false);
		}

		public naock(Rebex.Net.ISocket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			this.socket = socket;
			// Starts the socket timeout at -1; afoea.Timeout can change it later.
			this.socket.Timeout = -1;
			state = new nbyqf<naock>();
		}

		public void Dispose()
		{
			// Blocks until the close task finishes, and GetResult rethrows any exception from
			// shutdown or release.
			fjvuz().GetAwaiter().GetResult();
		}

		public uasit fjvuz()
		{
			return CloseAsync();
		}

		public System.Threading.Tasks.Task<int> sphyy(ArraySegment<byte> buffer)
		{
			this.state.mwmcd();
			this.state.jkdkd();
			// Task.Run moves the blocking Receive onto a pool thread; the local function captures
			// buffer.
			return uasit.Run<int>(new Func<int>(BeginReceive));

			int BeginReceive()
			{
				int result;
				try
				{
					result = this.socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				catch (SocketException ex)
				{
					// aiayt.lxxcn extracts the error code. If it is 10035 (WouldBlockError), the
					// receive yields 0, the same value as end of stream.
					int num = aiayt.lxxcn(ex);
					if (num != InterruptedError && num != OperationAbortedError && num != WouldBlockError)
					{
						throw;
					}
					result = 0;
				}
				catch (ObjectDisposedException)
				{
					result = 0;
				}
				finally
				{
					// qxcbr runs whether the receive succeeded, was mapped to 0, or was rethrown.
					this.state.qxcbr();
				}
				return result;
			}
		}

		public System.Threading.Tasks.Task<int> cfgwv(ArraySegment<byte> buffer)
		{
			this.state.mwmcd();
			this.state.lkqdq();
			this.state.qhbuv();
			return uasit.Run<int>(new Func<int>(BeginSend));

			int BeginSend()
			{
				int result;
				try
				{
					// Unlike receive, send exceptions propagate unmapped; pytyp still runs in the
					// finally block.
					result = this.socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				finally
				{
					this.state.pytyp();
				}
				return result;
			}
		}

		public uasit ewzeg()
		{
			this.state.mwmcd();
			return this.RunShutdown();
		}

		public override string ToString()
		{
			this.state.mwmcd();
			return buqhy.hzwmp("Channel Info: {0}", new object[]
			{
				this.state
			});
		}

		public kfstl<Rebex.Net.ISocket> eqbdt
		{
			get
			{
				return gfueo.rlyzl<Rebex.Net.ISocket>(this.socket);
			}
		}

		public kfstl<System.Net.Sockets.Socket> laegi
		{
			get
			{
				// This channel holds no System.Net.Sockets.Socket, so it returns the static
				// kfstl<Socket>.oacfq value.
				return kfstl<System.Net.Sockets.Socket>.oacfq;
			}
		}

		private uasit RunShutdown()
		{
			return this.state.kkkmd(new Func<uasit>(this.ShutdownSend));
		}

		int afoea.Timeout
		{
			get
			{
				return this.socket.Timeout;
			}
			set
			{
				this.socket.Timeout = value;
			}
		}

		bool afoea.numji(int microSeconds)
		{
			return this.socket.Poll(microSeconds, Rebex.Net.SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Same error mapping as sphyy, but it runs on the caller's thread.
		/// </summary>
		int afoea.Receive(byte[] buffer, int offset, int count)
		{
			this.state.mwmcd();
			this.state.jkdkd();
			int result;
			try
			{
				try
				{
					result = this.socket.Receive(buffer, offset, count, SocketFlags.None);
				}
				catch (SocketException ex)
				{
					int num = aiayt.lxxcn(ex);
					if (num != InterruptedError && num != OperationAbortedError && num != WouldBlockError)
					{
						throw;
					}
					result = 0;
				}
				catch (ObjectDisposedException)
				{
					result = 0;
				}
			}
			finally
			{
				this.state.qxcbr();
			}
			return result;
		}

		int afoea.Send(byte[] buffer, int offset, int count)
		{
			this.state.mwmcd();
			this.state.lkqdq();
			this.state.qhbuv();
			int result;
			try
			{
				result = this.socket.Send(buffer, offset, count, SocketFlags.None);
			}
			finally
			{
				this.state.pytyp();
			}
			return result;
		}

		void afoea.Close()
		{
			this.Dispose();
		}

		private uasit Release()
		{
			// The atomic swap means a repeated release finds null and returns without disposing
			// twice.
			Rebex.Net.ISocket current = Interlocked.Exchange<Rebex.Net.ISocket>(ref this.socket, null);
			if (current == null)
			{
				return uasit.CompletedTask;
			}
			// Prefers IDisposable.Dispose and otherwise falls back to ISocket.Close.
			IDisposable disposable = current as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			else
			{
				current.Close();
			}
			return uasit.CompletedTask;
		}

		private uasit ShutdownSend()
		{
			this.socket.Shutdown(SocketShutdown.Send);
			return uasit.CompletedTask;
		}

		private const int InterruptedError = 10004;

		private const int OperationAbortedError = 995;

		private const int WouldBlockError = 10035;

		private readonly nbyqf<naock> state;

		private Rebex.Net.ISocket socket;
	}
}
