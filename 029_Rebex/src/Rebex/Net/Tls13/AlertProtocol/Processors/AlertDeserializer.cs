using System;

using Rebex.IO;

namespace Rebex.Net.Tls13.AlertProtocol.Processors
{
    /// <summary>
    /// Deserializes the alert protocol structure.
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
    internal class AlertDeserializer
    {
        /// <summary>
        /// Deserializes the content of underlying BinaryReader.
        /// </summary>
        /// <param name="bigEndianReader">BinaryReader with raw alert.</param>
        /// <returns>Alert message.</returns>
        /// <exception cref="Tls13SyntaxException">Insuffient number of bytes for alert message.</exception>
        public virtual Alert Deserialize(IBigEndianDataReader bigEndianReader)
        {
            if(bigEndianReader == null)
                throw new ArgumentNullException("bigEndianReader");

            // Exactly two bytes are accepted. A shorter or longer alert is a syntax error and is
            // never truncated or padded.
            if (bigEndianReader.Length != Alert.ALERT_SIZE_IN_BYTES)
                throw new Tls13SyntaxException("Unexpected alert size.");

            // Level comes first and description second, matching the order AlertSerializer writes
            // them.
            var byteLevel = bigEndianReader.ReadByte();
            var alertDescription = (AlertDescription)bigEndianReader.ReadByte();

            // A deserialized alert is always marked Remote. Level or description bytes that are
            // not defined enum values are rejected by the Alert constructor's checks.
            return new Alert((AlertLevel)byteLevel, alertDescription, AlertSource.Remote);
        }
    }
}
