using System;

using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.AlertProtocol
{
    /// <summary>
    /// The alert protocol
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
    internal class Alert : IEquatable<Alert>
    {
        /// <summary>
        /// An alert is one level byte followed by one description byte.
        /// </summary>
        public const int ALERT_SIZE_IN_BYTES = 2;
        private const string FRIENDLY_STRING_FORMAT = "Alert:{0} (Level:{1}, Source:{2}).";

        /// <summary>
        /// Alerts built without a source count as locally raised.
        /// </summary>
        public Alert(AlertLevel alertLevel, AlertDescription alertDescription)
            : this(alertLevel, alertDescription, AlertSource.Local)
        {
        }

        public Alert(AlertLevel alertLevel, AlertDescription alertDescription, AlertSource alertSource)
        {
            // Level and description must be defined enum values and the source may not be
            // Undefined, so no Alert can hold an undefined value.
            alertLevel.CheckDefined();
            alertDescription.CheckDefined();
            if (alertSource == AlertSource.Undefined)
                throw new ArgumentException("alertSource");

            AlertLevel = alertLevel;
            AlertDescription = alertDescription;
            AlertSource = alertSource;
        }

        /// <summary>
        /// This alert's level
        /// </summary>
        public AlertLevel AlertLevel { get; private set; }

        /// <summary>
        /// This alert's description
        /// </summary>
        public AlertDescription AlertDescription { get; private set; }

        /// <summary>
        /// This alert's source
        /// </summary>
        public AlertSource AlertSource { get; private set; }

        public bool IsRemote()
        {
            return AlertSource == AlertSource.Remote;
        }

        public bool IsLocal()
        {
            return AlertSource == AlertSource.Local;
        }

        public bool Equals(Alert other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Source takes part in equality, so an alert received from the peer never equals the
            // same alert raised locally.
            return AlertLevel == other.AlertLevel &&
                AlertDescription == other.AlertDescription &&
                AlertSource == other.AlertSource;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain Alert.
            return obj.GetType() == GetType() && Equals((Alert) obj);
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Unchecked keeps the multiplication from throwing when the build checks overflow.
            unchecked
            {
                // Level and description are cast to byte and source to int. Example: level 2 and
                // description 40 give (2*397)^40 = 794^40 = 818, which is then XORed with the
                // source value.
                int result = (byte) AlertLevel;
                result = (result*397) ^ (byte) AlertDescription;
                result = result ^ (int) AlertSource;
                return result;
            }
        }

        /// <summary>
        /// Returns only the description's name, without level or source.
        /// </summary>
        public string GetAlertName()
        {
            return Tls13EnumHelper.ToString(AlertDescription);
        }

        public override string ToString()
        {
            return StringUtil.Format("Alert:{0}, Level:{1}, Source:{2}", Tls13EnumHelper.ToString(AlertDescription),
                Tls13EnumHelper.ToString(AlertLevel), Tls13EnumHelper.ToString(AlertSource));
        }

        /// <summary>
        /// Holds the same fields as ToString, but uses FRIENDLY_STRING_FORMAT, which ends with a
        /// period so the text can stand as an exception message.
        /// </summary>
        public string ToTlsExceptionFriendlyString()
        {
            return StringUtil.Format(FRIENDLY_STRING_FORMAT, Tls13EnumHelper.ToString(AlertDescription), Tls13EnumHelper.ToString(AlertLevel),
                Tls13EnumHelper.ToString(AlertSource));
        }
    }
}
