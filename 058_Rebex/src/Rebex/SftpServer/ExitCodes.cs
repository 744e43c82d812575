/*
 * Integer process exit codes grouped by kind. Error and Canceled are negative, and AccessDenied
 * has the same value, 5, as Win32ErrorCodes.AccessDenied.
 */
namespace Rebex.SftpServer
{
    public static class ExitCodes
    {
        public const int Success = 0;
        public const int Error = -1;
        public const int Canceled = -1000;
        public const int AccessDenied = 5;
        public const int ConfigurationError = 1000;
        public const int ConfigurationInvalid = 1001;
        public const int LicenseError = 3000;
        public const int ServiceError = 2000;
        public const int StillActive = 259;
    }
}
