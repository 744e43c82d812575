/*
 * Byte-backed with one member at zero, so the default equals turjm.
 */
namespace rpolm
{
    internal enum vnnec : byte
    {
        turjm = 0
    }
}
