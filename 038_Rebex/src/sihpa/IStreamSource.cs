/*
 * Extends hrxsn with one method, GetStream, which returns a zumdo.
 */
namespace sihpa
{
    interface IStreamSource : hrxsn
    {
        zumdo GetStream();
    }
}
