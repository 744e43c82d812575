/*
 * Three-valued setting where zero means Unset, so the default differs from No.
 */
namespace gdcso
{
    enum TriState : int
    {
        Unset = 0,
        No = 1,
        Yes = 2
    }
}
