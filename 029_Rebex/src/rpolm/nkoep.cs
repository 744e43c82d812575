/*
 * Extends yilpk, adding a method that produces the next sequence number.
 */
namespace rpolm
{
    internal interface nkoep : yilpk
    {
        ulong NextSequenceNumber();
    }
}
