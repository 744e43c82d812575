using System;

namespace jikdl
{
	/// <summary>
	/// Wraps a connection handle. A zero handle maps to the shared empty instance, which is never
	/// disposed.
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
				// Both a nonzero handle and a status query reporting annge are required.
				return this.InternalConnection.IsAvailable && this.IsNativeConnected();
			}
		}

		private bool IsNativeConnected()
		{
			nf_lib.ConnMgrStatus status = nf_lib.ConnMgrStatus.xoozr;
			int hresult = nf_lib.ConnMgrConnectionStatus(this.InternalConnection.GetHandle(), ref status);
			// A failed status call counts as not connected, whatever the status value holds.
			return !nf_lib.IsError(hresult) && status == nf_lib.ConnMgrStatus.annge;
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
			if (!object.ReferenceEquals(DefaultConnectionState.empty, this))
			{
				if (!this.disposed)
				{
					// Disposing also releases the underlying handle.
					this.InternalConnection.Dispose();
					this.disposed = true;
				}
			}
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
			if (!connection.IsAvailable)
			{
				// Callers get the shared empty instance, so disposing it is a no-op.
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

		private static readonly DefaultConnectionState empty = new DefaultConnectionState(DefaultConnection.Unavailable);

		private DefaultConnection connection;

		private bool disposed;
	}
}
