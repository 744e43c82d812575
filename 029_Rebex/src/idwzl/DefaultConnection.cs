using System;

namespace idwzl {

	/// <summary>
	/// Owns one Connection Manager handle and releases it at most once, through Dispose or the
	/// finalizer. A zero handle means there is nothing to release.
	/// </summary>
	internal sealed class DefaultConnection : IDisposable
	{
		public DefaultConnection(IntPtr handle)
		{
			this.handle = handle;
			this.disposed = false;
			// Passed to ConnMgrReleaseConnection on release. SetNonCaching lowers it to 0.
			this.cache = nf_lib.CONNMGR_RELEASE_CACHE;
		}

		public static DefaultConnection Unavailable
		{
			get
			{
				return DefaultConnection.empty;
			}
		}

		public bool IsAvailable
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
			if (object.ReferenceEquals(DefaultConnection.empty, this))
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

		public IntPtr GetHandle()
		{
			this.ThrowIfDisposed();
			return this.handle;
		}

		public void SetNonCaching()
		{
			this.ThrowIfDisposed();
			this.cache = nf_lib.CONNMGR_RELEASE_NOCACHE;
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
			nf_lib.ConnMgrReleaseConnection(this.handle, this.cache);
			// Zeroing the handle makes any later Release a no-op.
			this.handle = IntPtr.Zero;
		}

		~DefaultConnection()
		{
			this.Release();
		}

		private IntPtr handle;

		private int cache;

		private bool disposed = false;

		private static readonly DefaultConnection empty = new DefaultConnection(IntPtr.Zero);
	}
}
