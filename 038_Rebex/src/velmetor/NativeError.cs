/*
 * Native error codes with explicit, non-contiguous values. A member without a value takes the
 * previous value plus one, so PathNotFound is 3, InvalidHandle is 6 and ReadFault is 30.
 */
namespace velmetor
{
	internal enum NativeError
	{
		FileNotFound = 2,
		PathNotFound,
		AccessDenied = 5,
		InvalidHandle,
		NoMoreFiles = 18,
		SeekError = 25,
		WriteFault = 29,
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
		FilenameTooLong = 206,
		DirectoryInvalid = 267
	}
}
