using System;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace jikdl
{
	/// <summary>
	/// Owns one native connection handle and releases it once, either on Dispose or by the
	/// finalizer.
	/// </summary>
	internal sealed class jgojg : IDisposable
	{
		public jgojg(IntPtr connection)
		{
			this.handle = connection;
			this.disposed = false;
			// Defaults to cache mode 1 on release. bwfxv switches it to 0.
			this.cacheMode = 1;
		}

		public static jgojg ofocv
		{
			get
			{
				return jgojg.empty;
			}
		}

		public bool ucyky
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
			bool flag = !object.ReferenceEquals(jgojg.empty, this);
			if (flag)
			{
				bool flag2 = this.disposed;
				if (!flag2)
				{
					this.Release();
					GC.SuppressFinalize(this);
					this.disposed = true;
				}
			}
		}

		public IntPtr mdwqe()
		{
			this.ThrowIfDisposed();
			return this.handle;
		}

		public void bwfxv()
		{
			this.ThrowIfDisposed();
			this.cacheMode = 0;
		}

		private void ThrowIfDisposed()
		{
			bool flag = this.disposed;
			if (flag)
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
			bool flag = this.handle == IntPtr.Zero;
			if (!flag)
			{
				eqgpu.ConnMgrReleaseConnection(this.handle, this.cacheMode);
				this.handle = IntPtr.Zero;
			}
		}

		~jgojg()
		{
			this.Release();
		}

		private static readonly jgojg empty = new jgojg(IntPtr.Zero);

		private IntPtr handle;

		private int cacheMode;

		private bool disposed;
	}
}
