/*
 * Names Win32 error numbers as constants, so callers can compare reported errors by name.
 */
namespace Rebex.SftpServer.Core
{
    internal static class Win32ErrorCodes
    {
        public const int AccessDenied = 5;
        public const int InsufficientBuffer = 122;
        public const int InvalidName = 123;
        public const int ServiceDoesNotExist = 1060;
    }
}
