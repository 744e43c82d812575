/*
 * None is zero, so an unassigned HeaderKind reads as None.
 */
namespace gdcso
{
    enum HeaderKind : int
    {
        None = 0,
        Local = 1,
        Central = 2
    }
}
