/*
 * Read behaviour: Blocking is zero and the default, and NonBlocking follows as one.
 */
namespace cybas;

internal enum ReadMode
{
    Blocking = 0,
    NonBlocking,
}
