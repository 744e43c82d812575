/*
 * Shared integer sizes, plus the failure message text for an authentication tag check.
 */
namespace xaaom;

internal static class fcxwh
{
    public const int bqstk = 8;

    public const int zeisz = 16;

    public const int ztfoc = 12;

    public const int mipve = 16;

    public const string qoplh = "Authentication tag check failed.";
}
