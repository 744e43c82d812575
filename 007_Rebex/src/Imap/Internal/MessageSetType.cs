/*
 * Tells whether a message set is empty or uses sequence numbers or unique IDs.
 */
namespace Imap.Internal
{
    //-------------------------------------------------------------------------
    internal enum MessageSetType
    {
        Empty,
        SequenceNumber,
        UniqueID
    }
}
