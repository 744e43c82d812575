/*
 * A named subset of Win32 system error codes at their standard numbers, such as 2 for file not
 * found and 5 for access denied.
 */
namespace tzguv;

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
    FilenameTooLong = 206,
    Directory = 267
}
