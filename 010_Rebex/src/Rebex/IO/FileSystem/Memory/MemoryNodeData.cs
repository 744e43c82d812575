/*
 * Holds one in-memory node's content stream and extension data. Both accessors throw
 * ObjectDisposedException once Dispose has run. Dispose releases the stream only, and a second
 * call does nothing.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Memory
{
	#region internal class MemoryNodeData

	internal class MemoryNodeData : IDisposable
	{
		private bool _isDisposed;
		private Stream _dataStream;
		private ExtensionDataContainer _container;

		public MemoryNodeData()
		{
		}

		public Stream DataStream
		{
			get
			{
				CheckIfDisposed();
				return _dataStream;
			}
			set
			{
				CheckIfDisposed();
				_dataStream = value;
			}
		}

		public ExtensionDataContainer ExtensionDataContainer
		{
			get
			{
				CheckIfDisposed();
				return _container;
			}
			set
			{
				CheckIfDisposed();
				_container = value;
			}
		}

		public void Dispose()
		{
			if (_isDisposed)
				return;

			Dispose(true);
			GC.SuppressFinalize(this);

			_isDisposed = true;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Dispose(true) runs before _isDisposed is set, so the DataStream getter here does
				// not throw.
				if (DataStream != null)
				{
					DataStream.Dispose();
				}
			}
		}

		private void CheckIfDisposed()
		{
			if (_isDisposed)
				throw new ObjectDisposedException(GetType().FullName);
		}
	}
	#endregion
}
