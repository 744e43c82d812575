// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Synchronous random-access storage file; Seek takes a StorageSeekOrigin plus offset and
	/// returns a long.
	/// </summary>
	internal interface IStorageFile : IPropertyResource
	{
		long Length { get; }
		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);
		long Seek(StorageSeekOrigin origin, long offset);

		void Flush();
	}
}
