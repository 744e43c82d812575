/*
 * Implicit values 0, 1 and 2; inserting a member shifts the values of later ones.
 */
namespace fenronix
{
    internal enum mknvz
    {
        stijt = 0,
        lyvzo,
        ameej,
    }
}
