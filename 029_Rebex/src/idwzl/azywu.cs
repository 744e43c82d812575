using System;

namespace idwzl {

	/// <summary>
	/// Owns one Connection Manager handle and releases it at most once, through Dispose or the
	/// finalizer. A zero handle means there is nothing to release.
	/// </summary>
	internal sealed class azywu : IDisposable
	{
		public azywu(IntPtr handle)
		{
			this.handle = handle;
			this.disposed = false;
			// Passed to ConnMgrReleaseConnection on release. phkzg lowers it to 0.
			this.cache = 1;
		}

		public static azywu ahqwg
		{
			get
			{
				return azywu.empty;
			}
		}

		public bool havnr
		{
			get
			{
				this.ThrowIfDisposed();
				return this.handle != IntPtr.Zero;
			}
		}

		public void Dispose()
		{
			// The shared empty instance is never disposed, so it stays usable for every caller.
			if (object.ReferenceEquals(azywu.empty, this))
			{
				return;
			}
			if (this.disposed)
			{
				return;
			}
			this.Release();
			GC.SuppressFinalize(this);
			this.disposed = true;
		}

		public IntPtr rwsxn()
		{
			this.ThrowIfDisposed();
			return this.handle;
		}

		public void phkzg()
		{
			this.ThrowIfDisposed();
			this.cache = 0;
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(base.GetType().FullName);
			}
		}

		private void Release()
		{
			if (this.handle == IntPtr.Zero)
			{
				return;
			}
			uqyrt.ConnMgrReleaseConnection(this.handle, this.cache);
			// Zeroing the handle makes any later Release a no-op.
			this.handle = IntPtr.Zero;
		}

		~azywu()
		{
			this.Release();
		}

		private IntPtr handle;

		private int cache;

		private bool disposed = false;

		private static readonly azywu empty = new azywu(IntPtr.Zero);
	}
}
