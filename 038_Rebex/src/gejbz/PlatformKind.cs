/*
 * Platform ids; Unknown is -1, so default(PlatformKind) is Windows, and 4 has no name.
 */
namespace gejbz
{
    internal enum PlatformKind
    {
        Unknown = -1,
        Windows = 0,
        Linux = 1,
        MacOS = 2,
        Unix = 3,
        Android = 5,
        Ios = 6,
    }
}
