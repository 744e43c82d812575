/*
 * Result codes with Ok as zero; 2 and 7 to 14 have no names.
 */
namespace gejbz
{
    internal enum ResultCode
    {
        Ok = 0,
        Error = 1,
        NotFound = 3,
        AccessDenied = 4,
        Busy = 5,
        Timeout = 6,
        Unknown = 15,
    }
}
