/*
 * Windows system error codes as returned by GetLastError, used to match native failures by number.
 * For example, 5 is access denied and 32 is a sharing violation.
 */
namespace gnyis
{
    internal enum Win32Error
    {
        FileNotFound = 2,
        PathNotFound = 3,
        AccessDenied = 5,
        InvalidHandle = 6,
        NoMoreFiles = 18,
        Seek = 25,
        WriteFault = 29,
        ReadFault = 30,
        SharingViolation = 32,
        HandleDiskFull = 39,
        FileExists = 80,
        InvalidParameter = 87,
        OpenFailed = 110,
        DiskFull = 112,
        InvalidName = 123,
        DirectoryNotEmpty = 145,
        AlreadyExists = 183,
        FileNameTooLong = 206,
        InvalidDirectory = 267,
    }
}
