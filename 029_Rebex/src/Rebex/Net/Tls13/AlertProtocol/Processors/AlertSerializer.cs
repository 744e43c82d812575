using System;

using Rebex.IO;

namespace Rebex.Net.Tls13.AlertProtocol.Processors
{
    /// <summary>
    /// Serialize alert messages into the TLS 1.3 data types.
    /// </summary>
    /// <remarks>
    /// enum {warning(1), fatal(2), (255)} AlertLevel;
    ///
    /// enum {
    ///         /* fatal errors */
    ///         UnexpectedMessage(10), BAD_RECORD_MAC(20), DECOMPRESSION_FAILURE(30), HANDSHAKE_FAILURE(40),
    ///         ILLEGAL_PARAMETER(47), UNKNOWN_CA(48), ACCESS_DENIED(49), DECODE_ERROR(50), DECRYPT_ERROR(51),
    ///         EXPORT_RESTRICTION(60), PROTOCOL_VERSION(70), INSUFFICIENT_SECURITY(71), INTERNAL_ERROR(80),
    ///         USER_CANCELED(90), NO_RENEGOTIATION(100), UNSUPPORTED_EXTENSION(110),
    ///          /* finished errors but record-layer durable */
    ///          CLOSE_NOTIFY(0),
    ///
    ///          (255)
    ///      } AlertDescription;
    ///
    /// </remarks>
    internal class AlertSerializer
    {
        /// <summary>
        /// Serializes alert message to TLS 1.3 data types.
        /// </summary>
        /// <param name="alert">Alert to serialize into TLS 1.3 data types.</param>
        /// <param name="rawPacket">Raw bytes.</param>
        public virtual void Serialize(Alert alert, PacketStream rawPacket)
        {
            if (alert == null) 
                throw new ArgumentNullException("alert");
            if (rawPacket == null) 
                throw new ArgumentNullException("rawPacket");

            // Exactly two bytes are written, level then description, which is ALERT_SIZE_IN_BYTES
            // and the order AlertDeserializer reads. Source is not written, so a deserialized
            // alert always comes back as Remote.
            rawPacket.Write((byte)alert.AlertLevel);
            rawPacket.Write((byte)alert.AlertDescription);
        }
    }
}
