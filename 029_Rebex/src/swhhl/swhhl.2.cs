/*
 * Holds construction settings for one component and bundles a sender, a receiver and a handshake
 * controller that are torn down together. vcrmk checks its required dependencies once in the
 * constructor and exposes them through read-only properties. wsnmr puts a disposed check in front
 * of its three components and disposes them asynchronously. Its async dispose runs rqmkr, which
 * awaits each component's own xnnhh in a fixed order, then disposes the optional data context, and
 * only then marks the object disposed. The synchronous Dispose drives the same async path.
 */
using System;

namespace swhhl
{

	internal class vcrmk
	{
		// Fields
		private int bufferSize;
		private yxnba log;
		private mrdfz<smsua> getDataFlowCompletedTaskFunc;
		private kgbsq<eiias, sdecp> networkContextFactory;
		private tzopk channelSettings;
		private jfpio<qmxym, sdecp, smsua> endSendFileAsyncMethodDelegate;

		public vcrmk(int bufferSize, mrdfz<smsua> getDataFlowCompletedTaskFunc, kgbsq<eiias, sdecp> networkContextFactory,
			jfpio<qmxym, sdecp, smsua> endSendFileAsyncMethodDelegate, tzopk channelSettings, yxnba log)
		{
			// bufferSize and endSendFileAsyncMethodDelegate are not checked. The checks run in
			// order, so only the first null argument is reported.
			if (null == (object)getDataFlowCompletedTaskFunc)
			{
				throw new ArgumentNullException("getDataFlowCompletedTaskFunc");
			}
			else if (null == (object)networkContextFactory)
			{
				throw new ArgumentNullException("networkContextFactory");
			}
			else if (null == channelSettings)
			{
				throw new ArgumentNullException("channelSettings");
			}
			else if (null == (object)log)
			{
				throw new ArgumentNullException("log");
			}

			this.kxhsk = bufferSize;
			this.dapbn = log;
			this.akscy = getDataFlowCompletedTaskFunc;
			this.eirps = networkContextFactory;
			this.ycsgc = channelSettings;
			// A null end-send delegate is replaced by one that ignores both arguments and returns
			// umksq.awwhf, so geyrp is never null after construction.
			this.geyrp = endSendFileAsyncMethodDelegate ?? ((request, context) => umksq.awwhf);
		}

		// Properties
		public int kxhsk
		{
			get { return this.bufferSize; }
			private set { this.bufferSize = value; }
		}

		public yxnba dapbn
		{
			get { return this.log; }
			private set { this.log = value; }
		}
		public mrdfz<smsua> akscy
		{
			get { return this.getDataFlowCompletedTaskFunc; }
			private set { this.getDataFlowCompletedTaskFunc = value; }
		}
		public kgbsq<eiias, sdecp> eirps
		{
			get { return this.networkContextFactory; }
			private set { this.networkContextFactory = value; }
		}
		public tzopk ycsgc
		{
			get { return this.channelSettings; }
			private set { this.channelSettings = value; }
		}
		public jfpio<qmxym, sdecp, smsua> geyrp
		{
			get { return this.endSendFileAsyncMethodDelegate; }
			private set { this.endSendFileAsyncMethodDelegate = value; }
		}
	}
	internal class wsnmr : kamxo, IDisposable
	{

		// Fields
		private bool disposed;

		private readonly fdxxg sender;
		private readonly oxyte receiver;
		private readonly yuupw handshakeController;
		/// <summary>
		/// Optional and may stay null. When present, it is disposed only after all three components
		/// have finished.
		/// </summary>
		private readonly IDisposable dataContext;

		// Constructors
		public wsnmr(fdxxg sender, oxyte receiver, yuupw handshakeController, IDisposable dataContext = null)
		{
			if (null == (object)sender) { throw new ArgumentNullException("sender"); }
			if (null == receiver) { throw new ArgumentNullException("receiver"); }
			if (null == handshakeController) { throw new ArgumentNullException("handshakeController"); }

			this.sender = sender;
			this.receiver = receiver;
			this.handshakeController = handshakeController;

			this.dataContext = dataContext;
			this.disposed = false;
		}

		// Properties
		public fdxxg jzieo
		{
			get 
			{
				// Each component accessor calls elbgq first, so any read after disposal has
				// completed goes through the disposed check.
				this.elbgq();
				return this.sender;
			}
		}
		public oxyte ogrvy
		{
			get 
			{
				this.elbgq();
				return this.receiver;
			}
		}
		public yuupw cbgyo
		{
			get
			{
				this.elbgq();
				return this.handshakeController; 
			}
		}

		// Methods
		[bfxdm(typeof(DisposeStateMachine))]
		public smsua xnnhh()
		{
			// Hand-built async method. State -1 means not started, the builder starts the machine,
			// and qlixw is the task returned to the caller.
			DisposeStateMachine machine = default(DisposeStateMachine);
			machine.builder = teyqh.uneyr();
			machine.owner = this;
			machine.state = -1;
			machine.builder.nrtyw<DisposeStateMachine>(ref machine);

			return machine.builder.qlixw;
		}
		public void Dispose()
		{
			// Runs the same async path as xnnhh and passes its task through fchnm.lallr and uadgi.
			fchnm.lallr(this.xnnhh()).uadgi();
		}

		[bfxdm(typeof(DisposeCoreStateMachine))]
		protected virtual smsua rqmkr()
		{
			DisposeCoreStateMachine machine = default(DisposeCoreStateMachine);
			machine.builder = teyqh.uneyr();
			machine.owner = this;
			machine.state = -1;
			machine.builder.nrtyw<DisposeCoreStateMachine>(ref machine);

			return machine.builder.qlixw;
		}
		protected virtual void elbgq()
		{
			if (this.disposed)
			{
				// Passes the runtime type, so a subclass is reported by its own type rather than
				// as wsnmr.
				tvosq.bdrjh(this.GetType());
			}
		}

		private struct DisposeStateMachine : lqfuh
		{
			public int state;
			public teyqh builder;
			public wsnmr owner;
			private faasc pendingAwaiter;

			void lqfuh.kzcss()
			{
				int currentState = this.state;
				wsnmr self = this.owner;
				try
				{
					faasc awaiter;
					// State 0 means resuming after rqmkr's task was not yet complete. Any other
					// state starts the work.
					if (currentState != 0)
					{
						awaiter = fchnm.xbnse(self.rqmkr(), false).qkaor();
						if (!awaiter.ffdqs)
						{
							this.state = 0;
							this.pendingAwaiter = awaiter;
							// The awaiter is stored before scheduling, so the resumed call can
							// read it back from the struct.
							this.builder.judcl<faasc, DisposeStateMachine>(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = this.pendingAwaiter;
						this.pendingAwaiter = default(faasc);
						this.state = -1;
					}
					// Fetches the awaited result, so a failure inside rqmkr surfaces here and is
					// routed to the catch.
					awaiter.ivclz();
				}
				catch (Exception ex)
				{
					// -2 marks the machine finished, and ppgjv faults the returned task with the
					// exception.
					this.state = -2;
					this.builder.ppgjv(ex);
					return;
				}
				this.state = -2;
				this.builder.zmgif();
			}

			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				this.builder.pjczf(stateMachine);
			}
		}

		private struct DisposeCoreStateMachine : lqfuh
		{
			public int state;
			public teyqh builder;
			public wsnmr owner;
			private faasc pendingAwaiter;

			private static smsua GetStepTask(wsnmr self, int step)
			{
				// Fixed teardown order: step 0 is the sender, step 1 the receiver, and any other
				// step the handshake controller.
				switch (step)
				{
					case 0:
						return ((kamxo)self.sender).xnnhh();
					case 1:
						return ((kamxo)self.receiver).xnnhh();
					default:
						return self.handshakeController.xnnhh();
				}
			}

			void lqfuh.kzcss()
			{
				int currentState = this.state;
				wsnmr self = this.owner;
				try
				{
					faasc awaiter;
					int step;
					// States 0 to 2 record which step was pending, and resuming restores that step
					// and its awaiter. The start state -1 maps to step -1, so the first pass skips
					// the result check.
					if (currentState >= 0 && currentState <= 2)
					{
						step = currentState;
						awaiter = this.pendingAwaiter;
						this.pendingAwaiter = default(faasc);
						this.state = -1;
					}
					else
					{
						step = -1;
						awaiter = default(faasc);
					}

					// Example from the start: step -1 skips ivclz, becomes 0 and awaits the
					// sender. If that completes at once, the next pass checks its result and moves
					// to step 1 for the receiver, then step 2 for the handshake controller, and
					// step 3 leaves the loop.
					while (true)
					{
						if (step >= 0)
						{
							awaiter.ivclz();
						}
						step++;
						if (step > 2)
						{
							break;
						}

						awaiter = fchnm.xbnse(GetStepTask(self, step), false).qkaor();
						if (!awaiter.ffdqs)
						{
							// Saves the current step as the state, so the resumed call continues
							// with this step's result.
							this.state = step;
							this.pendingAwaiter = awaiter;
							this.builder.judcl<faasc, DisposeCoreStateMachine>(ref awaiter, ref this);
							return;
						}
					}

					// Reached only when all three steps succeed. If one throws, the remaining
					// steps, the data context and the disposed flag are all skipped.
					if (self.dataContext != null)
					{
						self.dataContext.Dispose();
					}
					// Set last, so the accessors stay usable while teardown is still in progress.
					self.disposed = true;
				}
				catch (Exception ex)
				{
					this.state = -2;
					this.builder.ppgjv(ex);
					return;
				}
				this.state = -2;
				this.builder.zmgif();
			}

			void lqfuh.ifkxd(lqfuh stateMachine)
			{
				this.builder.pjczf(stateMachine);
			}
		}
	}

}
