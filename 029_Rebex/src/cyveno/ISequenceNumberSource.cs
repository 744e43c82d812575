/*
 * Exposes a read-only unsigned 64-bit sequence number for implementers to supply.
 */
namespace cyveno
{
    internal interface ISequenceNumberSource
    {
        #region Dependencies

        ulong SequenceNumber { get; }


        #endregion
    }
}
