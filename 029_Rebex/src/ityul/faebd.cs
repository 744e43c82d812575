/*
 * A byte-backed enum of 20 through 23, the same numbers as the non-zero members of hhqeb.
 */
namespace ityul
{
    internal enum faebd : byte
    {
        ggmed = 20,
        asfzu = 21,
        wibue = 22,
        dhxyw = 23
    }
}
