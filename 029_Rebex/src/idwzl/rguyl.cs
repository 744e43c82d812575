/*
 * Base for asynchronous services with a guarded lifecycle. Start moves the state from abzuv
 * through qococ to zdjlr and runs the derived kiddo work with a cancellation token. Stop moves it
 * from zdjlr through itoqq to gknpt after cancelling and awaiting that work, and an error in
 * either path marks the service okcqd. Every transition goes through hywcl under _lock, so a call
 * made in the wrong state throws InvalidOperationException. Disposal cancels, stops a running
 * service and releases the token sources and the lock.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
using System;
using Rebex;

namespace idwzl{

	internal abstract class rguyl : sulau, dfofa{

		#region  Private constants 

		const string InvalidLifecycleMessage = "Invalid AsyncServiceBase lifecycle.";

		#endregion

		#region  Fields 

		private vmkfs _state;
		private readonly uapip _lock;
		private Exception _failure;
		private uasit _processingTask;
		private uauzs _linkedCancellation;
		private ldhut _log;
		private bool _disposed;

		private uauzs _cancellation;

		#endregion

		public abstract string hbovb { get; }

		///<summary>Called after the service start is requested.</summary>
		///<param name="cancel">Cancellation token to awaited upon service stop.</param>
		protected abstract uasit kiddo(hyohg cancel);

		#region  Constructor 

		protected rguyl():this(new ldhut(typeof(rguyl))){

			vfxxm = new uauzs();

			_state=vmkfs.abzuv;

			_lock = new uapip();
			_log = new ldhut(typeof(rguyl));
			_disposed = false;

		}

		/// <summary>
		/// A null log is replaced by one created for rguyl, so the field starts out non-null.
		/// </summary>
		internal rguyl(ldhut log){
			if(log==null) log=new ldhut(typeof(rguyl));
			vfxxm = new uauzs();

			_state=vmkfs.abzuv;

			_lock = new uapip();
			_log = log;
		}

		#endregion

		#region  State 

		public vmkfs bknck{get{return _state;}}

		#endregion

		#region  Cancellation 

		protected uauzs vfxxm{get{return _cancellation;}private set{_cancellation=value;}}

		#endregion

		#region  method StartAsync 

		public virtual async uasit bdpor(hyohg cancel)
		{
			Exception failure = null;
			try{

				if(nfitb.ppuad(lxcqd, LogLevel.Debug))lxcqd.vkuxe(LogLevel.Debug, buqhy.hzwmp("Entering '{0}' StartAsync method.", hbovb));

				await cibgh.qxheh(hywcl(vmkfs.abzuv,vmkfs.qococ), false);

				var cancellation = vfxxm;

				// When the caller's token can be cancelled, the work gets a token linked to both
				// it and the internal source; otherwise it uses the internal source alone.
				if(cancel.CanBeCanceled){
					_linkedCancellation = cancellation = uauzs.CreateLinkedTokenSource(new hyohg[]{vfxxm.Token,cancel});
				}

				_processingTask=dwxsl.kabov(() => kiddo(cancellation.Token));

				await cibgh.qxheh(hywcl(vmkfs.qococ,vmkfs.zdjlr), false);

				// The work is awaited here only when either flag is set on the processing task;
				// otherwise start returns while the work keeps running.
				if(_processingTask.tbmrl || _processingTask.ancjw) await cibgh.qxheh(_processingTask, false);

				if(nfitb.ppuad(lxcqd, LogLevel.Debug))lxcqd.vkuxe(LogLevel.Debug, buqhy.hzwmp("Exiting '{0}' StartAsync method. Success.", hbovb));

			}
			catch(Exception ex){

				lxcqd.vkuxe(LogLevel.Error, buqhy.nltqp("Exiting '{0}' StartAsync method. Exception: {1}", hbovb, ex));
				failure=ex;
			}
			// Failure handling runs after the try block, so the change to okcqd is awaited before
			// the exception is passed to sxbem.tsgvx.
			if(failure!=null){
				await cibgh.qxheh(xowvm(failure), false);
				sxbem.tsgvx(failure);
			}
		}
		#endregion

		#region  method StopAsync 

		public virtual async uasit rbuis()
		{
			Exception failure = null;
			try{

				if(nfitb.ppuad(lxcqd, LogLevel.Debug))lxcqd.vkuxe(LogLevel.Debug, buqhy.hzwmp("Entering '{0}' StopAsync method.", hbovb));

				await cibgh.qxheh(hywcl(vmkfs.zdjlr, vmkfs.itoqq), false);

				// Cancelling the internal source also cancels the linked token given to kiddo.
				vfxxm.Cancel();

				try
				{
					// Errors from the work, including those caused by the cancellation just
					// requested, are only logged, so stop can still reach gknpt.
					await cibgh.qxheh(_processingTask, false);
				}catch(Exception ex)
				{
					lxcqd.vkuxe(LogLevel.Debug, buqhy.hzwmp("Awaiting of processing task failed. Exception: {0}", ex));
				}

				await cibgh.qxheh(hywcl(vmkfs.itoqq, vmkfs.gknpt), false);

				if(nfitb.ppuad(lxcqd, LogLevel.Debug))lxcqd.vkuxe(LogLevel.Debug, buqhy.hzwmp("Exiting '{0}' StopAsync method. Success.", hbovb));

			}
			catch(Exception ex){

				lxcqd.vkuxe(LogLevel.Error, buqhy.nltqp("Exiting '{0}' StopAsync method. Exception: {1}", hbovb, ex));
				failure=ex;
			}
			if(failure!=null){
				await cibgh.qxheh(xowvm(failure), false);

				sxbem.tsgvx(failure);
			}
		}
		#endregion

		#region  Logging 

		public virtual ILogWriter xmdss{

			get { return lxcqd.zfozc;}

			set { lxcqd.zfozc = value; }
		}

		internal virtual ldhut lxcqd{
			get { return _log;}

			set { _log = value; }}

		#endregion

		#region  method DisposeAsync 

		public async uasit fjvuz()
		{
			await cibgh.qxheh(fvhnt(), false);
			GC.SuppressFinalize(this);
		}

		protected virtual async uasit fvhnt()
		{
			vmkfs state;
			// The _disposed flag is checked and set under the lock, so a second or concurrent
			// dispose returns early.
			using(await cibgh.gkcfi<IDisposable>(_lock.rapxf(), false))
			{
				state = _state;
				if(_disposed)
					return;
				_disposed = true;
			}

			vfxxm.Cancel();

			// Only a running service is stopped; exceptions from that stop go to mikmr.kfkoz
			// instead of leaving dispose.
			if(state == vmkfs.zdjlr){
				try {
					await cibgh.qxheh(rbuis(), false);
				} catch(Exception ex) {
					mikmr.kfkoz(ex);
				}
			}

			// The linked source exists only if start received a cancellable token.
			vfxxm.Dispose();
			_linkedCancellation?.Dispose();
			_lock.Dispose();
		}
		#endregion

		#region  Custom code 

		#region method ChangeState
		/// <summary>   
		/// Processes state transition started.   
		/// </summary>
		///  
		/// <returns>A Task representing the asynchronous operation.</returns>
		///  
		/// <param name="oldState">Old state.</param>
		/// <param name="newState">New state.</param>
		///  
		/// <exception cref="System.InvalidOperationException">Thrown when requested 
		/// operation is invalid in current context.</exception> 
		private async uasit hywcl(vmkfs oldState,vmkfs newState)
		{
			using(await cibgh.gkcfi<IDisposable>(_lock.rapxf(), false))
			{
				// The caller gives both states; for example, start asks for abzuv to qococ and
				// throws if the service was already started.
				if(_state != oldState)
				{
					throw new InvalidOperationException(InvalidLifecycleMessage);
				}else
				{
					_state = newState;
				}
			}
		}
		#endregion
		#region  method SetFailed 

		/// <param name="ex">The exception that caused failure.</param>
		private async uasit xowvm(Exception ex)
		{
			using(await cibgh.gkcfi<IDisposable>(_lock.rapxf(), false))
			{
				// The failed state is set whatever the current state, but only the first exception
				// is kept in _failure.
				_state = vmkfs.okcqd;

				if(_failure == null)
				{
					_failure = ex;
				}
			}
		}

		#endregion

		#region CheckDisposed
		/// <summary>
		/// Compiled only into DEBUG builds; elsewhere, calls to ozzuc are removed.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		protected void ozzuc()
		{
			if(_disposed){
				throw new ObjectDisposedException(hbovb);
			}
		}
		#endregion

		#endregion
	}
}
