using Rebex.Net.Tls13;
namespace ipksn {
/// <summary>
/// Read-only view of the record sequence number, used for nonce construction.
/// </summary>
internal interface ISequenceNumberSource {
    /// <summary>
    /// Queried record sequence number.
    /// </summary>
    ulong SequenceNumber { get; }
}
}
