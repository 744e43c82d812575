using System;
using System.IO;

namespace swhhl
{

	/// <summary>
	/// Base class for stream implementations with extendable functionality.
	/// </summary>
	internal abstract class uhstr : Stream, kamxo
	{

		readonly uxcgt disposeState = new uxcgt();
		protected void ieupd()
		{
			if (disposeState.lwrtd) throw new ObjectDisposedException(GetType().Name);
		}

		/// <summary>
		/// Releases the resources used by the stream asynchronously.
		/// </summary>
		public virtual async smsua xnnhh()
		{
			// Async cleanup finishes before Dispose(false), so the synchronous branch of Dispose
			// never runs its cleanup a second time here.
			await fchnm.xbnse(bkbbp(), false);
			Dispose(false);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the stream's resources asynchronously.
		/// </summary>
		protected async smsua bkbbp()
		{
			// The state check runs first so only the first of the async and sync dispose paths
			// does the cleanup; later calls do nothing.
			if (disposeState.hfqmj()) {
				// A false result from the async override hands cleanup to the synchronous
				// override, so a subclass that only overrides the sync one still gets cleaned up.
				if (!await fchnm.jpucs<bool>(smozf(), false))
					kycwa();
			}
		}

		/// <summary>
		/// Asynchronously releases the stream's resources; a false result makes the synchronous cleanup run instead.
		/// </summary>
		protected virtual zeodo<bool> smozf()
		{
			return umksq.thqno;
		}

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected virtual void kycwa()
		{
		}

		/// <summary>
		/// Closes the stream and releases all resources used by the <see cref="T:System.IO.Stream"/>.
		/// </summary>
		public void Close()
		{
			base.Close();
		}

		/// <summary>
		/// Begins an asynchronous read operation.
		/// </summary>
		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			// Streams that expose a working task-based read get their begin/end calls bridged onto
			// that task; all others use the base implementation.
			var asyncStream = this as gbulo;
			if (asyncStream != null && asyncStream.erdby) {
				var task = asyncStream.nrqwp(buffer, offset, count, zcciv.omdnp);
				return sghos.hatfc(callback, state, task);
			}
			return base.BeginRead(buffer, offset, count, callback, state);
		}

		/// <summary>
		/// Waits for the pending asynchronous read to complete.
		/// </summary>
		public override int EndRead(IAsyncResult asyncResult)
		{
			var asyncStream = this as gbulo;
			if (asyncStream != null && asyncStream.erdby) {
				// This must match the branch taken in BeginRead, since the result object differs
				// between the two paths.
				return sghos.swaud<int>(asyncResult);
			}
			return base.EndRead(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous write operation.
		/// </summary>
		public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			var asyncStream = this as xssmw;
			if (asyncStream != null && asyncStream.yepsl) {
				var task = asyncStream.WriteAsync(buffer, offset, count, zcciv.omdnp);
				return sghos.hatfc(callback, state, task);
			}
			return base.BeginWrite(buffer, offset, count, callback, state);
		}

		/// <summary>
		/// Ends an asynchronous write operation.
		/// </summary>
		public override void EndWrite(IAsyncResult asyncResult)
		{
			var asyncStream = this as xssmw;
			// The condition mirrors BeginWrite so the result is always ended by the same mechanism
			// that created it.
			if (asyncStream != null && asyncStream.yepsl) {
				sghos.gejwa(asyncResult);
				return;
			}
			base.EndWrite(asyncResult);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.IO.Stream"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The shared state check keeps this from running the cleanup again after asynchronous
			// disposal; finalizer calls skip it.
			if (disposing && disposeState.hfqmj()) {
				kycwa();
			}
			base.Dispose(disposing);
		}
	}

}
