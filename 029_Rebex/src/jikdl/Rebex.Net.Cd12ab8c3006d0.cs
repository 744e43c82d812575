/*
 * Wraps a System.Net.Sockets.Socket as an asynchronous channel. Reads and writes start the
 * socket's Begin/End calls through aczze.hlsyr, and xafix.wavxk chains EndRead or EndWrite onto
 * each result. A shared pmgnl<mfwqd> object tracks operations in flight, so an overlapping read or
 * write is refused, and each completion releases its slot. Closing runs a hand-built state machine
 * that first shuts down sending and then disposes the socket, with each step routed through that
 * state object; Dispose reuses the same path.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using jikdl;

namespace jikdl
{
	internal class mfwqd : sbkgs, fnmuf, ignjt, oevat, IDisposable, rfccg, iokfx
	{
		public mfwqd(Socket socket)
		{
			bool flag = socket == null;
			if (flag)
			{
				throw new ArgumentNullException("socket");
			}
			this.socket = socket;
			this.socketHandle = socket;
			this.state = new pmgnl<mfwqd>();
			this.disposed = false;
		}

		public zdqhv<int> gfsnn(ArraySegment<byte> buffer)
		{
			this.state.hxyjt();
			// The read goes ahead only when jmdfp returns exactly 1. Any other value means another
			// read holds the slot, so ufrlw undoes this call's claim before the throw.
			int num = this.state.jmdfp();
			bool flag = num != 1;
			if (flag)
			{
				this.state.ufrlw();
				throw new InvalidOperationException("Another read operation is in progress.");
			}
			return xafix.wavxk<int, int>(aczze.hlsyr<int>(delegate(AsyncCallback cb)
			{
				this.socket.BeginReceive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, cb, null);
			}, new Func<IAsyncResult, int>(this.socket.EndReceive)), new Func<zdqhv<int>, int>(this.EndRead));
		}

		public zdqhv<int> tfmpv(ArraySegment<byte> buffer)
		{
			this.state.hxyjt();
			this.state.sdbvf();
			// Writes are refused only when the count is above 1, and oxfxt undoes the claim before
			// the throw.
			int num = this.state.esyqd();
			bool flag = num > 1;
			if (flag)
			{
				this.state.oxfxt();
				throw new InvalidOperationException("Another write operation is in progress.");
			}
			return xafix.wavxk<int, int>(aczze.hlsyr<int>(delegate(AsyncCallback cb)
			{
				this.socket.BeginSend(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, cb, null);
			}, new Func<IAsyncResult, int>(this.socket.EndSend)), new Func<zdqhv<int>, int>(this.EndWrite));
		}

		public icjyv bizzu()
		{
			this.state.hxyjt();
			return this.ShutdownSend();
		}

		public void Dispose()
		{
			this.sjhqx().tdhun();
		}

		public icjyv sjhqx()
		{
			return this.CloseCore();
		}

		/// <summary>
		/// This channel exposes only the raw Socket. The ISocket view returns wngwo, and lqrqv
		/// returns socketHandle.
		/// </summary>
		hjncn<Rebex.Net.ISocket> iokfx.nsfmz
		{
			get
			{
				return hjncn<Rebex.Net.ISocket>.wngwo;
			}
		}

		hjncn<Socket> iokfx.lqrqv
		{
			get
			{
				return this.socketHandle;
			}
		}

		public override string ToString()
		{
			this.state.hxyjt();
			return wzqcp.bgyir("Channel Info: {0}", new object[] { this.state });
		}

		protected virtual icjyv pbkcm()
		{
			try
			{
				this.socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException e)
			{
				int error = mudhh.mvnro(e);
				// Errors with these three codes are ignored and the shutdown reports completion;
				// any other code is rethrown with its original stack.
				if (error != 10053 && error != 10054 && error != 10038)
				{
					throw;
				}
			}
			return aczze.wdehk;
		}

		protected virtual void ghgni(bool disposing)
		{
			if (disposing)
			{
				this.socket.Dispose();
				this.socket = null;
			}
		}

		private icjyv ShutdownSend()
		{
			return this.state.znpni(new Func<icjyv>(this.pbkcm));
		}

		[acfkc(typeof(mfwqd.CloseStateMachine))]
		private icjyv CloseCore()
		{
			CloseStateMachine stateMachine = default(CloseStateMachine);
			stateMachine.Owner = this;
			stateMachine.Builder = xsilx.tnfxf();
			stateMachine.State = -1;
			stateMachine.Builder.rmhax<CloseStateMachine>(ref stateMachine);
			return stateMachine.Builder.xycqq;
		}

		private void DisposeOnce()
		{
			// The disposed flag turns repeated sequential calls into no-ops, so ghgni(true)
			// disposes the socket once.
			bool flag = !this.disposed;
			if (flag)
			{
				this.ghgni(true);
				this.disposed = true;
			}
		}

		private int EndRead(zdqhv<int> result)
		{
			// The read slot is released before wdbyy runs, so it is freed even if wdbyy throws.
			this.state.ufrlw();
			xafix.wdbyy(result);
			return result.ifdza;
		}

		private int EndWrite(zdqhv<int> result)
		{
			this.state.oxfxt();
			xafix.wdbyy(result);
			return result.ifdza;
		}

		private icjyv DisposeCore()
		{
			this.DisposeOnce();
			return aczze.wdehk;
		}

		private readonly pmgnl<mfwqd> state;

		private bool disposed;

		private Socket socket;

		private hjncn<Socket> socketHandle;

		[StructLayout(LayoutKind.Auto)]
		private struct CloseStateMachine : rlttk
		{
			/// <summary>
			/// State -1 marks a fresh start, 0 a resume after the shutdown wait, 1 a resume after
			/// the dispose wait, and -2 a finished machine. pending carries the awaiter across a
			/// suspension.
			/// </summary>
			void rlttk.ykmhv()
			{
				try
				{
					if (this.State != 0 && this.State != 1)
					{
						this.DisposeCallback = null;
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
								// First step: shut down sending. If oljql is false, the machine
								// saves State 0 and registers with kcpsy so it is re-entered
								// later.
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
							if (this.DisposeCallback == null)
							{
								this.DisposeCallback = new Func<icjyv>(this.Owner.DisposeCore);
							}
							// Second step: run DisposeCore through ppexu, suspending as State 1 in
							// the same way.
							current = xafix.nvvfd(this.Owner.state.ppexu(this.DisposeCallback), false).qwaet();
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
						// An exception from either step falls into the empty catch, and the close
						// task then completes through azpkr rather than faulting.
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

			public mfwqd Owner;

			public Func<icjyv> DisposeCallback;

			private uzlyy pending;
		}
	}
}
