using System;

namespace idwzl {

	/// <summary>
	/// Wraps a DefaultConnection. FromConnection returns the shared empty instance for a zero
	/// handle, so callers never get null.
	/// </summary>
	internal sealed class DefaultConnectionState : IDisposable
	{
		private DefaultConnectionState(DefaultConnection connection)
		{
			this.connection = connection;
			this.disposed = false;
		}

		public bool IsNativeAvailable
		{
			get
			{
				this.ThrowIfDisposed();
				// Short-circuits, so the status query runs only for a nonzero handle.
				return this.InternalConnection.IsAvailable && this.IsNativeConnected();
			}
		}

		private bool IsNativeConnected()
		{
			nf_lib.ConnMgrStatus status = nf_lib.ConnMgrStatus.zezua;
			int result = nf_lib.ConnMgrConnectionStatus(this.InternalConnection.GetHandle(), ref status);
			// A failed status call is reported as not connected rather than thrown.
			if (nf_lib.IsError(result))
			{
				return false;
			}
			return status == nf_lib.ConnMgrStatus.bxqxq;
		}

		internal DefaultConnection InternalConnection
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
			if (object.ReferenceEquals(DefaultConnectionState.empty, this))
			{
				return;
			}
			if (this.disposed)
			{
				return;
			}
			// The handle is owned, so disposing this wrapper releases it too.
			this.InternalConnection.Dispose();
			this.disposed = true;
		}

		internal void SetNonCaching()
		{
			this.ThrowIfDisposed();
			this.connection.SetNonCaching();
		}

		internal static DefaultConnectionState CreateUnavailable()
		{
			return DefaultConnectionState.empty;
		}

		internal static DefaultConnectionState FromConnection(DefaultConnection connection)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// Throws ObjectDisposedException if the connection is already disposed.
			if (!connection.IsAvailable)
			{
				return DefaultConnectionState.CreateUnavailable();
			}
			return new DefaultConnectionState(connection);
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(base.GetType().FullName);
			}
		}

		private DefaultConnection connection;

		private bool disposed = false;

		private static readonly DefaultConnectionState empty = new DefaultConnectionState(DefaultConnection.Unavailable);
	}
}
