/*
 * Names a subset of Windows system error codes. Each member's value is its numeric Win32 code, so
 * a raw error number can be cast to this enum and compared directly.
 */
namespace sihpa
{
    internal enum Win32Error
    {
        /// <summary>
        /// Members are not listed in numeric order, so nothing should rely on their declaration
        /// order.
        /// </summary>
        FilenameExceedRange = 206,
        Directory = 267,
        AlreadyExists = 183,
        HandleDiskFull = 39,
        ReadFault = 30,
        WriteFault = 29,
        InvalidName = 123,
        OpenFailed = 110,
        AccessDenied = 5,
        PathNotFound = 3,
        FileNotFound = 2,
        DiskFull = 112,
        InvalidParameter = 87,
        InvalidHandle = 6,
        FileExists = 80,
        DirNotEmpty = 145,
        SharingViolation = 32,
        NoMoreFiles = 18,
        Seek = 25
    }
}
