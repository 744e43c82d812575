/*
 * Adapts a Rebex.Net.ISocket to the channel contract using blocking calls. Each read or write runs
 * the synchronous Receive or Send inside a delegate passed to aczze.avttg. A finally block then
 * releases that operation's count in the shared pmgnl<vcese> state. Closing uses a state machine
 * that shuts down sending and then closes the socket, with each step passed through the state
 * object.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using jikdl;

namespace jikdl
{
	internal sealed class vcese : sbkgs, fnmuf, ignjt, oevat, IDisposable, rfccg, iokfx
	{
		/// <summary>
		/// This channel exposes only the ISocket view, wrapped by ibznw.vwtjx; the raw Socket
		/// property returns wngwo.
		/// </summary>
		public hjncn<Rebex.Net.ISocket> nsfmz
		{
			get
			{
				return ibznw.vwtjx<Rebex.Net.ISocket>(this.socket);
			}
		}

		public hjncn<Socket> lqrqv
		{
			get
			{
				return hjncn<Socket>.wngwo;
			}
		}

		public vcese(Rebex.Net.ISocket socket)
		{
			bool flag = socket == null;
			if (flag)
			{
				throw new ArgumentNullException("socket");
			}
			this.socket = socket;
			// The socket's Timeout is overwritten with -1 at construction, whatever the caller had
			// set.
			this.socket.Timeout = -1;
			this.state = new pmgnl<vcese>();
		}

		public void Dispose()
		{
			// Dispose passes the close task through xafix.zayan before calling tdhun on it.
			xafix.zayan(this.sjhqx()).tdhun();
		}

		public icjyv sjhqx()
		{
			return this.CloseCore();
		}

		public zdqhv<int> gfsnn(ArraySegment<byte> buffer)
		{
			this.state.hxyjt();
			// The result of the read check is honoured, as in the raw-socket channel, so
			// overlapping reads are rejected. A rejected caller undoes its own increment first.
			int num = this.state.jmdfp();
			if (num != 1)
			{
				this.state.ufrlw();
				throw new InvalidOperationException("Another read operation is in progress.");
			}
			return aczze.avttg<int>(delegate()
			{
				int result;
				try
				{
					result = this.socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				catch (SocketException e)
				{
					int error = mudhh.mvnro(e);
					// Interrupted, aborted and would-block errors, and an already disposed socket,
					// all surface as a 0-byte read. Any other socket error propagates.
					if (error != InterruptedError && error != OperationAbortedError && error != WouldBlockError)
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
					// This releases the slot claimed by jmdfp whether Receive returns, is mapped
					// to 0, or throws.
					this.state.ufrlw();
				}
				return result;
			});
		}

		public zdqhv<int> tfmpv(ArraySegment<byte> buffer)
		{
			this.state.hxyjt();
			this.state.sdbvf();
			this.state.esyqd();
			return aczze.avttg<int>(delegate()
			{
				int result;
				try
				{
					result = this.socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				finally
				{
					// The write count is released whether Send returns or throws.
					this.state.oxfxt();
				}
				return result;
			});
		}

		public icjyv bizzu()
		{
			this.state.hxyjt();
			return this.ShutdownSend();
		}

		public override string ToString()
		{
			this.state.hxyjt();
			return wzqcp.bgyir("Channel Info: {0}", new object[] { this.state });
		}

		[acfkc(typeof(vcese.CloseStateMachine))]
		private icjyv CloseCore()
		{
			CloseStateMachine stateMachine = default(CloseStateMachine);
			stateMachine.Owner = this;
			stateMachine.Builder = xsilx.tnfxf();
			stateMachine.State = -1;
			stateMachine.Builder.rmhax<CloseStateMachine>(ref stateMachine);
			return stateMachine.Builder.xycqq;
		}

		private icjyv ShutdownSend()
		{
			return this.state.znpni(new Func<icjyv>(this.ShutdownSendCore));
		}

		private icjyv CloseSocket()
		{
			// Swapping the field for null atomically means only the first caller gets the socket.
			// Later or concurrent calls see null and return the completed result at once.
			Rebex.Net.ISocket current = Interlocked.Exchange<Rebex.Net.ISocket>(ref this.socket, null);
			if (current == null)
			{
				return aczze.wdehk;
			}
			// A disposable socket is disposed; otherwise Close is used. Exactly one of the two
			// runs.
			IDisposable disposable = current as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			else
			{
				current.Close();
			}
			return aczze.wdehk;
		}

		private icjyv ShutdownSendCore()
		{
			// No error codes are filtered here, so any exception from Shutdown leaves this method.
			this.socket.Shutdown(SocketShutdown.Send);
			return aczze.wdehk;
		}

		/// <summary>
		/// Socket error codes that gfsnn turns into a zero-byte read.
		/// </summary>
		private const int InterruptedError = 10004;

		private const int OperationAbortedError = 995;

		private const int WouldBlockError = 10035;

		private readonly pmgnl<vcese> state;

		private Rebex.Net.ISocket socket;

		[StructLayout(LayoutKind.Auto)]
		private struct CloseStateMachine : rlttk
		{
			/// <summary>
			/// Same states and exception handling as the Socket channel's close machine, but the
			/// second step runs CloseSocket.
			/// </summary>
			void rlttk.ykmhv()
			{
				try
				{
					if (this.State != 0 && this.State != 1)
					{
						this.CloseCallback = null;
					}
					try
					{
						uzlyy current;
						if (this.State != 1)
						{
							if (this.State == 0)
							{
								current = this.pending;
								this.pending = default(uzlyy);
								this.State = -1;
							}
							else
							{
								current = xafix.nvvfd(this.Owner.ShutdownSend(), false).qwaet();
								if (!current.oljql)
								{
									this.State = 0;
									this.pending = current;
									this.Builder.kcpsy<uzlyy, CloseStateMachine>(ref current, ref this);
									return;
								}
							}
							current.hyfjt();
							if (this.CloseCallback == null)
							{
								this.CloseCallback = new Func<icjyv>(this.Owner.CloseSocket);
							}
							current = xafix.nvvfd(this.Owner.state.ppexu(this.CloseCallback), false).qwaet();
							if (!current.oljql)
							{
								this.State = 1;
								this.pending = current;
								this.Builder.kcpsy<uzlyy, CloseStateMachine>(ref current, ref this);
								return;
							}
						}
						else
						{
							current = this.pending;
							this.pending = default(uzlyy);
							this.State = -1;
						}
						current.hyfjt();
					}
					catch (Exception)
					{
					}
				}
				catch (Exception ex)
				{
					this.State = -2;
					this.Builder.vvvbc(ex);
					return;
				}
				this.State = -2;
				this.Builder.azpkr();
			}

			void rlttk.bpzfh(rlttk stateMachine)
			{
				this.Builder.pldpj(stateMachine);
			}

			public int State;

			public xsilx Builder;

			public vcese Owner;

			public Func<icjyv> CloseCallback;

			private uzlyy pending;
		}
	}
}
