/*
 * Adds NextSequenceNumber to wnftk; tocqj takes it as its counter.
 */
namespace fenronix
{
    internal interface srpdi : wnftk
    {
        ulong NextSequenceNumber();
    }
}
