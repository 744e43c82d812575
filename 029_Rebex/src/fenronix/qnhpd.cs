/*
 * Adds NextSequenceNumber to tnmff's SequenceNumber; zohyw takes it as its counter.
 */
namespace fenronix
{
    internal interface qnhpd : tnmff
    {
        ulong NextSequenceNumber();
    }
}
