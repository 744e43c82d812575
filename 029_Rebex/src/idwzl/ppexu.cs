using System;

namespace idwzl {

	/// <summary>
	/// Wraps an azywu. gmmvu returns the shared empty instance for a zero handle, so callers never
	/// get null.
	/// </summary>
	internal sealed class ppexu : IDisposable
	{
		private ppexu(azywu connection)
		{
			this.connection = connection;
			this.disposed = false;
		}

		public bool bkmmw
		{
			get
			{
				this.ThrowIfDisposed();
				// Short-circuits, so the status query runs only for a nonzero handle.
				return this.yqwgz.havnr && this.IsConnected();
			}
		}

		private bool IsConnected()
		{
			uqyrt.uaarp status = uqyrt.uaarp.zezua;
			int result = uqyrt.ConnMgrConnectionStatus(this.yqwgz.rwsxn(), ref status);
			// A failed status call is reported as not connected rather than thrown.
			if (uqyrt.lzzjk(result))
			{
				return false;
			}
			return status == uqyrt.uaarp.bxqxq;
		}

		internal azywu yqwgz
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
			// The shared empty instance must stay usable, so it is never disposed.
			if (object.ReferenceEquals(ppexu.empty, this))
			{
				return;
			}
			if (this.disposed)
			{
				return;
			}
			// The handle is owned, so disposing this wrapper releases it too.
			this.yqwgz.Dispose();
			this.disposed = true;
		}

		internal void opwfz()
		{
			this.ThrowIfDisposed();
			this.connection.phkzg();
		}

		internal static ppexu osfjl()
		{
			return ppexu.empty;
		}

		internal static ppexu gmmvu(azywu connection)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// Throws ObjectDisposedException if the connection is already disposed.
			if (!connection.havnr)
			{
				return ppexu.osfjl();
			}
			return new ppexu(connection);
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(base.GetType().FullName);
			}
		}

		private azywu connection;

		private bool disposed = false;

		private static readonly ppexu empty = new ppexu(azywu.ahqwg);
	}
}
