/*
 * Parses handshake messages from raw bytes or from a pndmn.lhait record, with or without a
 * pndmn.drbqa context, into pndmn.cvudr results.
 */
namespace pndmn {
    internal interface IHandshakeMessageParser {
        /// <summary>
        /// The generic forms constrain TMessage to pndmn.cvudr, so the requested type must derive
        /// from it or implement it.
        /// </summary>
        pndmn.dkshu<TMessage> ParseAs<TMessage>(pndmn.atwaw<byte> data) where TMessage : pndmn.cvudr;
        pndmn.dkshu<pndmn.cvudr>Parse( pndmn.atwaw<byte> data);
        pndmn.dkshu<pndmn.cvudr>ParseWithContext(pndmn.atwaw<byte> data, pndmn.drbqa context);
        pndmn.dkshu<pndmn.cvudr>ParseRecordWithContext( pndmn.lhait record, pndmn.drbqa context);
        pndmn.dkshu<TMessage> ParseRecordAs<TMessage>(pndmn.lhait record, pndmn.drbqa context) where TMessage : pndmn.cvudr;
        pndmn.dkshu <pndmn.cvudr>ParseUnencrypted( pndmn.atwaw<byte>data);
        pndmn.dkshu<pndmn.cvudr>ParseRecord( pndmn.lhait record);
        pndmn.cvudr Deserialize(pndmn.lhait record, pndmn.drbqa context);
    }
}
