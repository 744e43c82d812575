/*
 * Declares nine license status values, Status0 through Status8, with no further meaning given
 * here.
 */
namespace przdo
{
    public enum LicenseStatus
    {
        Status0,
        Status1,
        Status2,
        Status3,
        Status4,
        Status5,
        Status6,
        Status7,
        Status8,
    }
}
