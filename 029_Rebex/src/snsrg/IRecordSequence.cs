/*
 * Extends bdljv with NextSequenceNumber, which returns an unsigned 64-bit value.
 */
namespace snsrg
{
internal interface IRecordSequence : bdljv
{
ulong NextSequenceNumber();
}
}
