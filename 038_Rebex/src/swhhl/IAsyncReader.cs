/*
 * Sets the contract for an asynchronous reader: a CanRead flag and a cancellable ReadAsync over a
 * buffer range that returns an int.
 */
namespace swhhl {
	internal interface IAsyncReader {
		#region Properties

		bool CanRead {
			get;
		}

		#endregion Properties

		#region Methods

		zeodo<int> ReadAsync(byte[] buffer, int offset, int count, zcciv cancellation);

		#endregion Methods
	}
}
