/*
 * A byte-backed enum of 0 and 20 through 23, used as the contentType in fqyli.
 */
namespace ityul
{
    internal enum hhqeb : byte
    {
        vqzfv = 0,
        imxhn = 20,
        jnigk = 21,
        ghtmw = 22,
        faecu = 23
    }
}
