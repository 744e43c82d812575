/*
 * Adds NextSequenceNumber to a source that exposes the current SequenceNumber.
 */
namespace snsrg
{
internal interface ISequenceNumberGenerator : ISequenceNumberSource
{
ulong NextSequenceNumber();
}
}
