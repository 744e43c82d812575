/*
 * Three adapters expose the recipient, sender and sent-representing addresses of an MSG message
 * through the shared MsgAddress base. Getters read names and addresses from the underlying entry
 * and turn null or missing values into empty strings. The address type is parsed from a string
 * property and otherwise reported as Unknown. Each setter first passes its arguments through the
 * base NormalizeAddress, then writes the results back as properties. The sender and
 * sent-representing setters also clear or refresh the matching entry id.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Mail;
using MsgPropertyTag = Rebex.OutlookMessages.MsgPropertyTag;

namespace MsgInternal
{
    // a recipient address in MSG format
    internal class MsgRecipientAddress : MsgAddress
    {
        /// <summary>
        /// Every getter and setter reads from or writes to this recipient entry.
        /// </summary>
        private RecipientEntry recipient;

        internal RecipientEntry Recipient => recipient;

        internal MsgRecipientAddress(RecipientEntry recipient)
        {
            this.recipient = recipient;
        }

        /// <summary>
        /// A null EmailAddress becomes an empty string, so callers never get null from this getter.
        /// </summary>
        internal override string AddressCore => recipient.EmailAddress ?? "";

        internal override string DisplayNameCore => recipient.DisplayName ?? "";

        internal override string RoutingAddressCore {
            get
            {
                // The routing address is read straight from the PidTagEmailAddress property. A
                // missing property, a non-string property type or a null value all give "".
                var prop = recipient.Properties[MsgPropertyTag.PidTagEmailAddress];
                return (prop is not null && PropertyTypeHelper.IsString(prop.Type)) ? (string)prop.Value ?? "" : "";
            }
        }

        internal override MsgAddressType AddressTypeCore {
            get
            {
                // The string cast below happens only after the type check. A property stored with
                // a non-string type therefore yields Unknown and is never cast.
                var prop = recipient.Properties[MsgPropertyTag.PidTagAddressType];
                if (prop is not null && PropertyTypeHelper.IsString(prop.Type))
                    return ParseAddressType((string)prop.Value);

                return MsgAddressType.Unknown;
            }
        }

        internal override void SetAddressCore(MsgAddressType type, string? email, string? smtp, string? displayName)
        {
            // NormalizeAddress can rewrite email, smtp and displayName through the ref parameters,
            // and those rewritten values are what get stored. Its return value is stored as the
            // address type.
            string? emailAddressType = NormalizeAddress(type, ref email, ref smtp, ref displayName);
            recipient.SetAddressProperties(displayName, displayName, smtp, email, emailAddressType);
        }
    }

    /// <summary>
    /// Sender address, backed by the message's sender properties rather than a separate entry.
    /// </summary>
    internal class MsgSenderAddress : MsgAddress
    {
        private MessageEntry message;

        internal MsgSenderAddress(MessageEntry message)
        {
            this.message = message;
        }

        internal override string AddressCore => message.SenderEmailAddress ?? "";

        internal override string DisplayNameCore => message.SenderName ?? "";

        internal override string RoutingAddressCore {
            get
            {
                // Same fallback as the recipient: a missing, non-string or null
                // PidTagSenderEmailAddress gives "".
                var prop = message.Properties[MsgPropertyTag.PidTagSenderEmailAddress];
                return (prop is not null && PropertyTypeHelper.IsString(prop.Type))? (string)prop.Value ?? "" : "";
            }
        }

        internal override MsgAddressType AddressTypeCore {
            get
            {
                var prop = message.Properties[MsgPropertyTag.PidTagSenderAddressType];
                if (prop is not null && PropertyTypeHelper.IsString(prop.Type))
                    return ParseAddressType((string)prop.Value);

                return MsgAddressType.Unknown;
            }
        }

        internal override void SetAddressCore(MsgAddressType type, string? email, string? smtp, string? displayName)
        {
            string? emailAddressType = NormalizeAddress(type, ref email, ref smtp, ref displayName);
            // The address type, email, SMTP address and name are each written as a separate
            // property, in this order, before the entry id is handled.
            message.Properties.SetValue(MsgPropertyTag.PidTagSenderAddressType, emailAddressType, false);
            message.Properties.SetValue(MsgPropertyTag.PidTagSenderEmailAddress, email, false);
            message.Properties.SetValue(MsgPropertyTag.PidTagSenderSmtpAddress, smtp, false);
            message.Properties.SetValue(MsgPropertyTag.PidTagSenderName, displayName, false);

            // With no address type the entry id is set to null. Otherwise RefreshEntryId runs, and
            // only after the four properties above have been written.
            if (emailAddressType is null) {
                message.Properties.SetValue<string>(MsgPropertyTag.PidTagSenderEntryId, null, false);
            } else {
                message.RefreshEntryId(MsgPropertyTag.PidTagSenderEntryId);
            }
        }
    }

    /// <summary>
    /// Address of the party the message is sent on behalf of, backed by the message's
    /// sent-representing properties.
    /// </summary>
    internal class MsgSentRepresentingAddress : MsgAddress
    {
        private MessageEntry message;

        internal MsgSentRepresentingAddress(MessageEntry message)
        {
            this.message = message;
        }

        internal override string AddressCore => message.SentRepresentingEmailAddress ?? "";

        internal override string DisplayNameCore => message.SentRepresentingName ?? "";

        internal override string RoutingAddressCore {
            get
            {
                var prop = message.Properties[MsgPropertyTag.PidTagSentRepresentingEmailAddress];
                return (prop is not null && PropertyTypeHelper.IsString(prop.Type)) ? (string)prop.Value ?? "" : "";
            }
        }

        internal override MsgAddressType AddressTypeCore {
            get
            {
                var prop = message.Properties[MsgPropertyTag.PidTagSentRepresentingAddressType];
                if (prop is not null && PropertyTypeHelper.IsString(prop.Type))
                    return ParseAddressType((string)prop.Value);

                return MsgAddressType.Unknown;
            }
        }

        internal override void SetAddressCore(MsgAddressType type, string? email, string? smtp, string? displayName)
        {
            string? emailAddressType = NormalizeAddress(type, ref email, ref smtp, ref displayName);

            // The SMTP address is stored separately from the raw address, so differing email and
            // SMTP values are both kept.
            message.Properties.SetValue(MsgPropertyTag.PidTagSentRepresentingSmtpAddress, smtp, false);

            message.Properties.SetValue(MsgPropertyTag.PidTagSentRepresentingAddressType, emailAddressType, false);
            // Unlike the sender setter, a null email falls back to the SMTP address. For example,
            // email null and smtp "a@b" stores "a@b" as the email address.
            message.Properties.SetValue(MsgPropertyTag.PidTagSentRepresentingEmailAddress, email ?? smtp, false);
            message.Properties.SetValue(MsgPropertyTag.PidTagSentRepresentingName, displayName, false);

            // Same entry-id rule as the sender: a null type clears the id, otherwise it is
            // refreshed after the properties are written.
            if (emailAddressType is null) {
                message.Properties.SetValue<string>(MsgPropertyTag.PidTagSentRepresentingEntryId, null, false);
            } else {
                message.RefreshEntryId(MsgPropertyTag.PidTagSentRepresentingEntryId);
            }
        }
    }
}
