/*
 * Enum with contiguous values 0 to 6, so default(agwwb) is oxoze.
 */
namespace huxpi
{
    internal enum agwwb
    {
        oxoze = 0,
        zichy = 1,
        kysqu = 2,
        quqrj = 3,
        hitwl = 4,
        zwzdr = 5,
        mophd = 6,
    }
}
