/*
 * Three-value enum numbered 0 to 2, so jkxqb is its default.
 */
namespace huxpi
{
    internal enum fnkgx
    {
        jkxqb = 0,
        wxahz = 1,
        rnnux = 2,
    }
}
