/*
 * Tracks the lifecycle of a network channel owned by T_Parent: each instance gets a per-type Id
 * and a friendly name, counts in-flight reads and sends with Interlocked, and moves its volatile
 * state to orhnl then hrhme on shutdown, or to nmzrs then wzylw on dispose. Shutdown, dispose,
 * GetStateAsync and RunExclusiveAsync await gate.ememo and call gate.uqwny in finally, while the
 * Check methods read state without the gate.
 */
using System;
using System.Threading;

namespace Rebex.Net
{
	internal abstract class NetworkChannelBase
	{
		public const string FriendlyNameFormat = "Network channel: {0} #";

		public const int StateNew = 0;

		public const string ShutdownExceptionMessage = "Cannot run operation after shutdown.";

		public const string UnexpectedCallMessage = "Unexpected method call.";

		public const int StateShutdownRequested = 1;

		public const int InitialCounter = 1;

		public const string OtherReadOperationInProgressMessage = "Another read operation is in progress.";

		public const string SendInProgressMessage = "Another write operation is in progress.";
	}

	internal class NetworkChannel<T_Parent> : NetworkChannelBase
	{
		private static readonly string ownerName;

		private static readonly string defaultFriendlyName;

		/// <summary>
		/// Static fields exist once per closed generic type, so each T_Parent numbers its channels
		/// separately; the first channel of a type gets Id 1.
		/// </summary>
		private static int lastId;

		private readonly gjtog<object> disposeCompletion;
		
		private readonly avffm gate;
		
		private readonly gjtog<object> shutdownCompletion;

		private volatile zywki state;

		private int readOperationCount;

		private int sendOperationCount;

		private int id;

		private string friendlyName;

		static NetworkChannel()
		{
			ownerName = typeof(T_Parent).Name;
			defaultFriendlyName = uaoox.srcms("Network channel: {0} #", ownerName);
			lastId = 0;
		}

		public NetworkChannel() : this(defaultFriendlyName, zywki.ibzmf)
		{
		}

		private NetworkChannel(string friendlyNamePrefix, zywki initialState)
		{
			// default(zywki) is rejected, so a state must be given explicitly; the public
			// constructor uses ibzmf, the only state from which shutdown runs its logic.
			if (initialState == default(zywki))
			{
				throw new ArgumentException("state");
			}

			Id = Interlocked.Increment(ref lastId);
			FriendlyName = (string.IsNullOrEmpty(friendlyNamePrefix) ? "Network channel: {0} #" : friendlyNamePrefix) + Id;

			state = initialState;
			gate = new avffm(1, 1);
			shutdownCompletion = new gjtog<object>();
			disposeCompletion = new gjtog<object>();
		}

		public int Id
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

		public string FriendlyName
		{
			get
			{
				return friendlyName;
			}
			private set
			{
				friendlyName = value;
			}
		}

		/// <summary>
		/// CompareExchange with 0 and 0 leaves the count unchanged and returns its current value,
		/// giving an atomic read.
		/// </summary>
		public int ReadOperationInProgressCount => Interlocked.CompareExchange(ref readOperationCount, 0, 0);

		public int SendOperationInProgressCount => Interlocked.CompareExchange(ref sendOperationCount, 0, 0);

		internal async smsua ShutdownAsync()
		{
			await fchnm.xbnse(ShutdownAsync(xexed.iraqt), false);
		}

		public async zeodo<zywki> GetStateAsync()
		{
			await fchnm.xbnse(gate.ememo(), false);
			try
			{
				return state;
			}
			finally
			{
				gate.uqwny();
			}
		}

		public int IncrementReadOperationCount()
		{
			return Interlocked.Increment(ref readOperationCount);
		}

		public int IncrementSendOperationCount()
		{
			return Interlocked.Increment(ref sendOperationCount);
		}

		public int DecrementReadOperationCount()
		{
			return Interlocked.Decrement(ref readOperationCount);
		}

		public int DecrementSendOperationCount()
		{
			return Interlocked.Decrement(ref sendOperationCount);
		}

		public NetworkChannel<T_Parent> CreateChannel(zywki desiredState)
		{
			return new NetworkChannel<T_Parent>(FriendlyNameFormat, desiredState);
		}

		public async smsua ShutdownAsync(mrdfz<smsua> shutdownLogic)
		{
			if (shutdownLogic == null)
			{
				throw new ArgumentNullException("shutdownLogic");
			}

			// The first await yields the completion task that RunShutdownAsync hands back after
			// its gated section; the second await waits on that task itself.
			smsua shutdownTask = await fchnm.jpucs<smsua>(RunShutdownAsync(shutdownLogic), false);
			await fchnm.xbnse(shutdownTask, false);
		}

		public async smsua DisposeAsync(mrdfz<smsua> disposeLogic)
		{
			if (disposeLogic == null)
			{
				throw new ArgumentNullException("disposeLogic");
			}

			smsua disposeTask = await fchnm.jpucs<smsua>(RunDisposeAsync(disposeLogic), false);
			await fchnm.xbnse(disposeTask, false);
		}

		public override string ToString()
		{
			return uaoox.nhiok("Id: {0}, FriendlyName: {1}, ChannelState: {2}, ReadOperationInProgressCount: {3}, SendOperationInProgressCount: {4}", new object[] { Id, FriendlyName, state, ReadOperationInProgressCount, SendOperationInProgressCount });
		}

		public async smsua RunExclusiveAsync(gjscr action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			await fchnm.xbnse(gate.ememo(), false);
			try
			{
				// Any exception from action is swallowed, so the returned task does not fault and
				// the gate is still released in finally.
				try
				{
					action();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				gate.uqwny();
			}
		}

		public void CheckNotShutdown()
		{
			// Throws only once shutdown has finished; while shutdownLogic runs, the state is orhnl
			// and this check passes.
			if (state == zywki.hrhme)
			{
				throw new InvalidOperationException(ShutdownExceptionMessage);
			}
		}

		public void CheckNotDisposed()
		{
			if (state == zywki.wzylw)
			{
				throw new ObjectDisposedException(typeof(T_Parent).FullName);
			}
		}

		private async zeodo<smsua> RunDisposeAsync(mrdfz<smsua> disposeLogic)
		{
			// Checked before the gate is touched because the first dispose disposes the gate; the
			// check is repeated under the gate for callers that were waiting on it.
			if (state == zywki.wzylw)
			{
				return disposeCompletion.hrymq;
			}

			await fchnm.xbnse(gate.ememo(), false);
			try
			{
				if (state == zywki.wzylw)
				{
					return disposeCompletion.hrymq;
				}

				SetState(zywki.nmzrs);
				await fchnm.xbnse(disposeLogic(), false);
				return disposeCompletion.hrymq;
			}
			catch (Exception)
			{
				return disposeCompletion.hrymq;
			}
			finally
			{
				// Runs on every path: the state ends as wzylw, the completion gets eeltq(null),
				// and the gate is released and then disposed.
				SetState(zywki.wzylw);
				disposeCompletion.eeltq(null);
				gate.uqwny();
				gate.Dispose();
			}
		}

		private async zeodo<smsua> RunShutdownAsync(mrdfz<smsua> shutdownLogic)
		{
			await fchnm.xbnse(gate.ememo(), false);
			try
			{
				// Only a channel still in ibzmf runs shutdownLogic; any other state records an
				// InvalidOperationException on the completion unless it has already completed, so
				// a repeat call gets back the finished task.
				if (state != zywki.ibzmf)
				{
					if (!shutdownCompletion.hrymq.IsCompleted)
					{
						InvalidOperationException exception = new InvalidOperationException("Unexpected method call.");
						shutdownCompletion.cdnyu(exception);
					}

					return shutdownCompletion.hrymq;
				}

				SetState(zywki.orhnl);
				await fchnm.xbnse(shutdownLogic(), false);
				return shutdownCompletion.hrymq;
			}
			catch (Exception ex)
			{
				shutdownCompletion.cdnyu(ex);
				return shutdownCompletion.hrymq;
			}
			finally
			{
				// Runs on every path, including the early return, so the state ends as hrhme,
				// eeltq(null) is called and the gate is released.
				SetState(zywki.hrhme);
				shutdownCompletion.eeltq(null);
				gate.uqwny();
			}
		}

		private void SetState(zywki value)
		{
			state = value;
		}
	}
}
