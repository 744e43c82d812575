/*
 * Names Windows system error codes for comparison with native call results; the hexadecimal
 * entries are 122, 123, 267, 1060, 1300, 1313, 1326 and 1331 in decimal.
 */
namespace mhtpo {
    internal static class Win32Errors {
        public const int Success = 0;
        public const int FileNotFound = 2;
        public const int AccessDenied = 5;
        public const int InsufficientBuffer = 0x7A;
        public const int InvalidName = 0x7B;
        public const int InvalidDirectory = 0x10B;
        public const int ServiceDoesNotExist = 0x424;
        public const int NotAllAssigned = 0x514;
        public const int NoSuchPrivilege = 0x521;
        public const int LogonFailure = 0x52E;
        public const int AccountDisabled = 0x533;
    }
}
