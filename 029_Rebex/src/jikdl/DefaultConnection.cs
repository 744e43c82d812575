using System;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace jikdl
{
	/// <summary>
	/// Owns one native connection handle and releases it once, either on Dispose or by the
	/// finalizer.
	/// </summary>
	internal sealed class DefaultConnection : IDisposable
	{
		public DefaultConnection(IntPtr connection)
		{
			this.handle = connection;
			this.disposed = false;
			// Defaults to cache mode 1 on release. SetNonCaching switches it to 0.
			this.cacheMode = nf_lib.CONNMGR_RELEASE_CACHE;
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
			// The shared empty instance is never disposed, so other holders can keep using it.
			if (!object.ReferenceEquals(DefaultConnection.empty, this))
			{
				if (!this.disposed)
				{
					this.Release();
					GC.SuppressFinalize(this);
					this.disposed = true;
				}
			}
		}

		public IntPtr GetHandle()
		{
			this.ThrowIfDisposed();
			return this.handle;
		}

		public void SetNonCaching()
		{
			this.ThrowIfDisposed();
			this.cacheMode = nf_lib.CONNMGR_RELEASE_NOCACHE;
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(base.GetType().FullName);
			}
		}

		/// <summary>
		/// A zero handle means there is nothing to release. The field is zeroed afterwards so a
		/// later finalizer run does not release it again.
		/// </summary>
		private void Release()
		{
			if (this.handle != IntPtr.Zero)
			{
				nf_lib.ConnMgrReleaseConnection(this.handle, this.cacheMode);
				this.handle = IntPtr.Zero;
			}
		}

		~DefaultConnection()
		{
			this.Release();
		}

		private static readonly DefaultConnection empty = new DefaultConnection(IntPtr.Zero);

		private IntPtr handle;

		private int cacheMode;

		private bool disposed;
	}
}
