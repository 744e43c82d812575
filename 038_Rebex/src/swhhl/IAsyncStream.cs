/*
 * Sets the contract for an asynchronous stream built on llisu. Seek takes the origin before the
 * offset, the reverse of System.IO.Stream.Seek, so argument order matters when adapting one to the
 * other.
 */
namespace swhhl {
	internal interface IAsyncStream : llisu {
		#region Methods

		long Seek(lbelc origin, long offset);

		zeodo<int> ReadAsync(byte[] buffer, int offset, int count);

		smsua WriteAsync(byte[] buffer, int offset, int count);

		smsua FlushAsync();

		#endregion Methods
	}
}
