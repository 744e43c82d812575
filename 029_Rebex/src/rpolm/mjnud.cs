/*
 * Four values 0, 1, 2 and 4; 3 is skipped and the enum has no Flags attribute.
 */
namespace rpolm
{
    internal enum mjnud
    {
        hwqml = 0,
        gpaxy = 1,
        zaqin = 2,
        nfydz = 4
    }
}
