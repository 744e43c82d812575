/*
 * Sets the contract for a synchronous file stream, the type IFileSystemProvider.Open returns. It
 * adds Length, Read, Write, Seek and Flush to the close and item-info members of IFileHandle. Like
 * IAsyncStream, Seek takes the lbelc origin before the offset.
 */
namespace swhhl {
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Cryptography.Pkcs;

	internal interface IFileStream : IFileHandle {
		#region Properties

		long Length {
			get;
		}

		#endregion Properties

		#region Methods

		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);

		long Seek(lbelc origin, long offset);

		void Flush();

		#endregion Methods
	}
}
