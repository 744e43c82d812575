/*
 * Manages a channel's lifecycle. Each instance gets a per-T0 sequential id and name, counts
 * in-flight reads and sends atomically, and serializes state changes through one gate. Shutdown
 * runs only from sezbf, moving through ivzpy to ffzez, and reports faults through
 * shutdownCompletion. Dispose moves through lrdph to cjkgx, ignores faults and disposes the gate.
 * Both public entry points await the core method and then the task it returns.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace ityul { 
	internal class qvxls<T0> : dsvdo { 
		private static readonly string typeName; 
		private static readonly string defaultFriendlyName; 
		/// <summary>
		/// Static fields exist once per closed T0, so ids count separately for each T0.
		/// </summary>
		private static int instanceCounter; 
		private readonly cakhi< object > disposeCompletion; 
		private readonly rzmaw gate; 
		private readonly cakhi< object > shutdownCompletion; 
		private int readOperationCount; 
		private int sendOperationCount; 
		private int id; 
		private string friendlyName; 
		/// <summary>
		/// Volatile so that the unlocked reads in utblq, vufda, DisposeCore's first check and
		/// ToString see writes made under the gate.
		/// </summary>
		private volatile sonix state;
		
		static qvxls() {
			typeName = typeof (T0).Name;
			defaultFriendlyName = kgqsw.clswl(hdwjq, typeName);
			instanceCounter = 0;
		}

		public qvxls()
			: this( defaultFriendlyName, sonix.sezbf ) { 
		}

		/// <summary>
		/// Rejects default(sonix). The name is either the given one or hdwjq, followed by the id:
		/// for example, the third instance with a null name is hdwjq + "3".
		/// </summary>
		private qvxls(string name, sonix initialState) {
			if (initialState == default(sonix))
				throw new ArgumentException("state"); 
			nhbwa = Interlocked.Increment(ref instanceCounter);
			wowxa = ( string.IsNullOrEmpty(name) ? hdwjq : name ) + nhbwa; 
			state = initialState; 
			gate = new rzmaw(1, 1); 
			shutdownCompletion = new cakhi< object >(); 
			disposeCompletion = new cakhi< object >(); 
		}

		public int nhbwa { 
			get { 
				return id; 
			}
			 private set { 
				id = value; 
			}
		}

		public string wowxa { 
			get { 
				return friendlyName; 
			}
			 private set { 
				friendlyName = value; 
			}
		}

		/// <summary>
		/// CompareExchange(ref x, 0, 0) reads the counter atomically without ever changing it.
		/// </summary>
		public int mslqc { 
			get { 
				return Interlocked.CompareExchange(ref this.readOperationCount, 0, 0); 
			}
		}

		public int zlyuo { 
			get { 
				return Interlocked.CompareExchange(ref this.sendOperationCount, 0, 0); 
			}
		}

		internal  async yrpio syyza() { 
			await tmirz.zamqo(this.pbjok(tcyrr.ffeuh), false);
		}

		public  async zqpvy< sonix > sfafl() { 
			await tmirz.zamqo(this.gate.stjhj(), false); 
			try { 
				return this.state; 
			} 
			finally { 
				this.gate.jeelg(); 
			} 
		}

		/// <summary>
		/// Each call returns the updated count: from 0, loirl returns 1 and a following cqfll
		/// returns 0.
		/// </summary>
		public int loirl() { 
			return Interlocked.Increment(ref this.readOperationCount); 
		}

		public int ukues() { 
			return Interlocked.Increment(ref this.sendOperationCount); 
		}

		public int cqfll() { 
			return Interlocked.Decrement(ref this.readOperationCount); 
		}

		public int jskhm() { 
			return Interlocked.Decrement(ref this.sendOperationCount); 
		}

		/// <summary>
		/// Builds a separate instance under the hdwjq name with the next id and its own gate and
		/// completions.
		/// </summary>
		public qvxls< T0 > vkqng(sonix newState) {
			return new qvxls< T0 >( hdwjq, newState); 
		}

		/// <summary>
		/// The first await yields the completion task from ShutdownCore and the second awaits it,
		/// so a fault stored there is rethrown to the caller.
		/// </summary>
		public  async yrpio pbjok(Func< yrpio > shutdownLogic) {
			if (shutdownLogic == null) {
				throw new ArgumentNullException("shutdownLogic"); 
			}
			yrpio completion = await tmirz.ymuij(this.ShutdownCore(shutdownLogic), false); 
			await tmirz.zamqo(completion, false);
		}

		public  async yrpio kqxia(Func< yrpio > disposeLogic) {
			if (disposeLogic == null) {
				throw new ArgumentNullException("disposeLogic"); 
			}
			yrpio completion = await tmirz.ymuij(this.DisposeCore(disposeLogic), false); 
			await tmirz.zamqo(completion, false);
		}

		public override string ToString() {
			return kgqsw.hkaab("Id: {0}, FriendlyName: {1}, ChannelState: {2}, ReadOperationInProgressCount: {3}, SendOperationInProgressCount: {4}", new object[] { this.nhbwa, this.wowxa, this.state, this.mslqc, this.zlyuo }); 
		}

		/// <summary>
		/// Runs action while holding the gate and discards any exception it throws; the gate is
		/// released either way.
		/// </summary>
		public  async yrpio siugq(Action action) {
			if (action == null) {
				throw new ArgumentNullException("action"); 
			}
			await tmirz.zamqo(this.gate.stjhj(), false); 
			try { 
				try { 
					action(); 
				}
				catch { 
				}
			}
			finally { 
				this.gate.jeelg(); 
			} 
		}

		/// <summary>
		/// Only ffzez throws; ivzpy, lrdph and all other states pass.
		/// </summary>
		public void utblq() { 
			sonix current = this.state; 
			switch (current) { 
			case sonix.ffzez:
			{
				throw new InvalidOperationException(hjqjb);
			}
			case sonix.ivzpy:
			case sonix.lrdph:
				break; 
			}
		}

		public void vufda() { 
			if (this.state == sonix.cjkgx) {
				throw new ObjectDisposedException(typeof (T0).FullName); 
			}
		}

		/// <summary>
		/// The state is checked under the gate, so two concurrent calls cannot both leave sezbf.
		/// From any other state, an uncompleted completion is faulted with "Unexpected method
		/// call.". That early return still runs finally, which sets ffzez, calls wuxmi(null) and
		/// releases the gate.
		/// </summary>
		private  async zqpvy< yrpio > ShutdownCore(Func< yrpio > shutdownLogic) {
			await tmirz.zamqo(this.gate.stjhj(), false); 
			try { 
				if (this.state != sonix.sezbf) { 
					if (! this.shutdownCompletion.hwxtb.IsCompleted)
					{
						InvalidOperationException error;
						error = new InvalidOperationException("Unexpected method call."); 
						this.shutdownCompletion.mvfzl(error); 
					}
					return this.shutdownCompletion.hwxtb; 
				}
				this.SetState(sonix.ivzpy);
					await tmirz.zamqo(shutdownLogic(), false);
			}
			catch (Exception ex) { 
				this.shutdownCompletion.mvfzl(ex); 
			}
			finally { 
				this.SetState(sonix.ffzez);
				this.shutdownCompletion.wuxmi(null); 
				this.gate.jeelg(); 
			}
			return this.shutdownCompletion.hwxtb;
		}

		/// <summary>
		/// The state is checked before and after taking the gate, so a repeated dispose returns the
		/// finished task without touching the gate the first call disposed.
		/// </summary>
		private  async zqpvy< yrpio > DisposeCore(Func< yrpio > disposeLogic) {
			if (this.state == sonix.cjkgx) {
				return this.disposeCompletion.hwxtb; 
			}
			await tmirz.zamqo(this.gate.stjhj(), false); 
			try { 
				if (this.state == sonix.cjkgx) {
					return this.disposeCompletion.hwxtb; 
				}
				this.SetState(sonix.lrdph);
				await tmirz.zamqo(disposeLogic(), false);
			}
			catch { 
			}
			finally { 
				this.SetState(sonix.cjkgx);

				this.disposeCompletion.wuxmi(null); 
				this.gate.jeelg(); 
				// After this, the gate must not be acquired again on this instance.
				this.gate.Dispose(); 
			}
			return this.disposeCompletion.hwxtb;
		}

		private void SetState(sonix newState) {
			this.state = newState; 
		}
	} 
}
