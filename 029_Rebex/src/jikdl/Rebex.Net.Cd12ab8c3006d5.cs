using System;

namespace jikdl
{
	/// <summary>
	/// Wraps a connection handle. A zero handle maps to the shared empty instance, which is never
	/// disposed.
	/// </summary>
	internal sealed class votyw : IDisposable
	{
		private votyw(jgojg connection)
		{
			this.connection = connection;
			this.disposed = false;
		}

		public bool dgoyh
		{
			get
			{
				this.ThrowIfDisposed();
				// Both a nonzero handle and a status query reporting annge are required.
				return this.tzbit.ucyky && this.IsStatusConnected();
			}
		}

		private bool IsStatusConnected()
		{
			eqgpu.tpfyd status = eqgpu.tpfyd.xoozr;
			int num = eqgpu.ConnMgrConnectionStatus(this.tzbit.mdwqe(), ref status);
			// A failed status call counts as not connected, whatever the status value holds.
			return !eqgpu.qvzja(num) && status == eqgpu.tpfyd.annge;
		}

		internal jgojg tzbit
		{
			get
			{
				this.ThrowIfDisposed();
				return this.connection;
			}
			private set
			{
				this.ThrowIfDisposed();
				this.connection = value;
			}
		}

		public void Dispose()
		{
			bool flag = !object.ReferenceEquals(votyw.empty, this);
			if (flag)
			{
				bool flag2 = this.disposed;
				if (!flag2)
				{
					// Disposing also releases the underlying handle.
					this.tzbit.Dispose();
					this.disposed = true;
				}
			}
		}

		internal void pgjvf()
		{
			this.ThrowIfDisposed();
			this.connection.bwfxv();
		}

		internal static votyw xjcot()
		{
			return votyw.empty;
		}

		internal static votyw oiizp(jgojg connection)
		{
			bool flag = connection == null;
			if (flag)
			{
				throw new ArgumentNullException("connection");
			}
			bool ucyky = connection.ucyky;
			if (!ucyky)
			{
				// Callers get the shared empty instance, so disposing it is a no-op.
				return votyw.xjcot();
			}
			return new votyw(connection);
		}

		private void ThrowIfDisposed()
		{
			bool flag = this.disposed;
			if (flag)
			{
				throw new ObjectDisposedException(base.GetType().FullName);
			}
		}

		private static readonly votyw empty = new votyw(jgojg.ofocv);

		private jgojg connection;

		private bool disposed;
	}
}
