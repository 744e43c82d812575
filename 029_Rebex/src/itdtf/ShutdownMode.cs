/*
 * Shutdown directions; Send and Receive are distinct bits, so they can be OR-ed together into 6.
 */
namespace itdtf
{
    internal enum ShutdownMode
    {
        None = 0,
        Send = 2,
        Receive = 4
    }
}
