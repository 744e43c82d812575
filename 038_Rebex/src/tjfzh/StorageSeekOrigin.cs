// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal enum StorageSeekOrigin
	{
		/// <summary>
		/// The values match System.IO.SeekOrigin.
		/// </summary>
		Begin = 0,
		Current = 1,
		End = 2,
	}
}
