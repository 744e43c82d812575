using System;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Base class for record handlers. Holds the record header buffer, the key material and a buffer of the same length.
	/// </summary>
	internal class RecordProvider : IRecordProtector, IDisposable
	{
		private readonly ByteArrayContainer _headerBuffer;
		private BufferView<byte> _writeKey;
		private bool _disposedValue;
		private BufferView<byte> _iv;

		/// <summary>
		/// Creates a new instance of the <see cref="RecordProvider"/> class.
		/// </summary>
		public RecordProvider()
		{
			// Five bytes is the TLS record header: type (1), legacy version (2) and length (2).
			// The buffer is returned to the shared pool on Dispose.
			_headerBuffer = ByteArrayContainerPool.Shared.Rent((BufferView<byte>)new byte[5]);
			_disposedValue = false;
		}

		/// <summary>Gets or sets the buffer that has the length of <see cref="WriteKey"/>.</summary>
		protected BufferView<byte> Iv
		{
			get
			{
				return _iv;
			}

			set
			{
				_iv = value;
			}
		}

		/// <summary>Gets or sets the key material.</summary>
		public BufferView<byte> WriteKey
		{
			get
			{
				return _writeKey;
			}
			set
			{
				_writeKey = value;
			}
		}


		/// <summary>Gets the length of the authentication tag.</summary>
		/// <value>The length of the authentication tag.</value>
		public SizeInterval TagLength
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				// Always 16 bytes, the tag length of the AEAD ciphers used in TLS 1.3.
				return new SizeInterval(16);
			}
		}

		/// <inheritdoc/>
		public void Dispose()
		{
			if (_disposedValue)
			{
				return;
			}

			Dispose(true);
			_disposedValue = true;
		}

		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public ByteArrayContainer GetHeaderBuffer()
		{
			return _headerBuffer;
		}

		/// <summary>Gets the <see cref="Iv"/> buffer.</summary>
		public BufferView<byte> IntermediateData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return _iv;
			}
		}

		/// <summary>Returns the header buffer to the pool.</summary>
		/// <param name="disposing">Whether the method is called from <see cref="Dispose()"/>.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Called only once, because Dispose() guards with _disposedValue; a second return of
			// the buffer to the pool would let two owners share it.
			ByteArrayContainerPool.Shared.Return(_headerBuffer);
		}

		/// <summary>Throws if this object has been disposed.</summary>
		[System.Diagnostics.Conditional("DEBUG")]
		protected virtual void ThrowIfDisposed()
		{
			if (_disposedValue)
			{
				ThrowHelper.ThrowObjectDisposed(GetType());
			}
		}

		/// <summary>
		/// Sets <see cref="WriteKey"/> and ensures the <see cref="Iv"/> buffer length is equal to <see cref="WriteKey"/> length.
		/// </summary>
		/// <param name="key">The key material.</param>
		protected void SetKeyMaterial(BufferView<byte> key)
		{
			_writeKey = key;

			// The IV buffer is reallocated only when the length changes, so rekeying with the same
			// length reuses the buffer.
			if (_iv.Length != _writeKey.Length)
			{
				_iv = (BufferView<byte>)new byte[_writeKey.Length];
			}
		}
	}
}
