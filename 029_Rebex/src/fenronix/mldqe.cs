/*
 * Implicit values 0 to 3; rhbmi.mippb receives it as its flags argument.
 */
namespace fenronix
{
    internal enum mldqe
    {
        fuxnd,
        ouprt,
        bxdgz,
        nktzs,
    }
}
