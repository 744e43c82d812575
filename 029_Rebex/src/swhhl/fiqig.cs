/*
 * Wraps a callback returning an smsua. rzaig starts a hand-built state machine that invokes the
 * callback, awaits the result and then settles galsb: -1 on success, or the caught exception on
 * failure. The callback is required; the completion may be supplied or defaults to a new
 * kdkur<int>.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace swhhl
{
	internal class fiqig : ygais, asfdp
	{
		public ouckl hxpgw
		{
			get
			{
				return ouckl.sbvaq;
			}
		}

		public kdkur<int> galsb
		{
			get
			{
				return this.completion;
			}
			private set
			{
				this.completion = value;
			}
		}

		public fiqig(mrdfz<smsua> func, kdkur<int> completion)
		{
			if (func == null)
			{
				throw new ArgumentNullException("func");
			}
			this.eliov = func;
			this.galsb = completion;
		}

		public fiqig(mrdfz<smsua> func) : this(func, new kdkur<int>())
		{
		}

		private mrdfz<smsua> eliov
		{
			get
			{
				return this.callback;
			}
			set
			{
				this.callback = value;
			}
		}

		[bfxdm(typeof(fiqig.InvokeStateMachine))]
		public smsua rzaig()
		{
			fiqig.InvokeStateMachine stateMachine = default(fiqig.InvokeStateMachine);
			stateMachine.builder = teyqh.uneyr();
			stateMachine.owner = this;
			stateMachine.state = -1;
			stateMachine.builder.nrtyw<fiqig.InvokeStateMachine>(ref stateMachine);
			return stateMachine.builder.qlixw;
		}

		public void yrxqq()
		{
		}

		public sdecp pjnyh()
		{
			return cztfi.nxgee;
		}

		public virtual smsua zcaju(daart visitor)
		{
			return visitor.wysoq(this);
		}

		/// <summary>
		/// Lets a bare callback stand where a fiqig is expected; it gets a fresh completion from
		/// the one-argument constructor.
		/// </summary>
		public static implicit operator fiqig(mrdfz<smsua> func)
		{
			if (func == null)
			{
				throw new ArgumentNullException("func");
			}
			return new fiqig(func);
		}

		private const int NoResult = -1;

		private mrdfz<smsua> callback;

		private kdkur<int> completion;

		[StructLayout(LayoutKind.Auto)]
		private struct InvokeStateMachine : lqfuh
		{
			void lqfuh.kzcss()
			{
				int currentState = this.state;
				fiqig target = this.owner;
				try
				{
					faasc currentAwaiter;
					// Any state other than 0 is a first entry and runs the callback now. If the
					// awaiter is not finished, state 0 and the saved awaiter let the next kzcss
					// call resume in the else branch.
					if (currentState != 0)
					{
						currentAwaiter = fchnm.xbnse(target.eliov.Invoke(), false).qkaor();
						if (!currentAwaiter.ffdqs)
						{
							int waiting = 0;
							this.state = waiting;
							currentState = waiting;
							this.awaiter = currentAwaiter;
							this.builder.judcl<faasc, fiqig.InvokeStateMachine>(ref currentAwaiter, ref this);
							return;
						}
					}
					else
					{
						currentAwaiter = this.awaiter;
						this.awaiter = default(faasc);
						int running = -1;
						this.state = running;
						currentState = running;
					}
					currentAwaiter.ivclz();
					// The literal matches the NoResult constant.
					target.galsb.blylm(-1);
				}
				catch (Exception exception)
				{
					// A failure is reported only to galsb; control then reaches the same final
					// steps as success, so the builder is ended the same way in both cases.
					target.galsb.sdshg(exception);
				}
				this.state = -2;
				this.builder.zmgif();
			}

			[DebuggerHidden]
			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				this.builder.pjczf(stateMachine);
			}

			public int state;

			public teyqh builder;

			public fiqig owner;

			private faasc awaiter;
		}
	}
}
