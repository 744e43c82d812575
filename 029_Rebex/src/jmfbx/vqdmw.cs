/*
 * Int enumeration of six consecutive members, 0 through 5.
 */
namespace jmfbx
{
    internal enum vqdmw : int
    {
        bcqyy = 0,
        pwwmx = 1,
        vmhbx = 2,
        nqrnc = 3,
        eupap = 4,
        svlpu = 5,
    }
}
