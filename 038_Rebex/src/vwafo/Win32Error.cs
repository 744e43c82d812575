/*
 * Windows system error codes; members without a value take the previous value plus one.
 */
#nullable enable
namespace vwafo
{
	internal enum Win32Error
	{
		FileNotFound = 2,
		/// <summary>
		/// Implicitly 3.
		/// </summary>
		PathNotFound,
		AccessDenied = 5,
		/// <summary>
		/// Implicitly 6.
		/// </summary>
		InvalidHandle,
		NoMoreFiles = 18,
		Seek = 25,
		WriteFault = 29,
		/// <summary>
		/// Implicitly 30.
		/// </summary>
		ReadFault,
		SharingViolation = 32,
		HandleDiskFull = 39,
		FileExists = 80,
		InvalidParameter = 87,
		OpenFailed = 110,
		DiskFull = 112,
		InvalidName = 123,
		DirectoryNotEmpty = 145,
		AlreadyExists = 183,
		FileNameExceedsRange = 206,
		Directory = 267,
	}
}
