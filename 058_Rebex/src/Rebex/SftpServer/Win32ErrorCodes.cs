/*
 * Win32 system error codes by name, so results of Windows API calls can be compared against
 * readable constants. Success is 0, and AccessDenied has the same value, 5, as
 * ExitCodes.AccessDenied.
 */
namespace Rebex.SftpServer
{
    internal static class Win32ErrorCodes
    {
        public const int Success = 0;
        public const int FileNotFound = 2;
        public const int AccessDenied = 5;
        public const int InsufficientBuffer = 122;
        public const int InvalidName = 123;
        public const int Directory = 267;
        public const int ServiceDoesNotExist = 1060;
        public const int PrivilegeNotHeld = 1300;
        public const int NoSuchPrivilege = 1313;
        public const int LogonFailure = 1326;
        public const int AccountDisabled = 1331;
    }
}
