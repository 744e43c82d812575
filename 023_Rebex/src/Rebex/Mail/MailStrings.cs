/*
 * Gathers the fixed English message texts of the mail code as string constants in one class that
 * cannot be instantiated, so each text is written once and referred to by name. Most texts are
 * complete sentences. A few contain a {0} placeholder: these are composite format strings that
 * need one argument when formatted. Because they are const fields, their values are compiled into
 * the code that references them.
 */
namespace Rebex.Mail
{
    /// <summary>
    /// String dictionary for Rebex.Mail
    /// </summary>
    internal sealed class MailStrings
    {
        public const string InvalidArgumentType = "Invalid argument type.";

        public const string SelectorItemInvalidType = "Invalid item type in the collection.";

        public const string SelectorItemNull = "Null item is present in the collection.";

        public const string UnableToDeterminePickupDirectory = "Unable to determine pickup directory. Please specify it manually.";

        /// <summary>
        /// Composite format string whose {0} takes one argument; the single quotes around it stay
        /// in the formatted text.
        /// </summary>
        public const string PickupDirectoryNotFound = "Pickup directory '{0}' not found.";

        /// <summary>
        /// {0} takes the position; the text does not say whether counting starts at zero or one.
        /// </summary>
        public const string InvalidCharacter = "Invalid character at position {0}.";

        public const string StreamNotWritable = "Stream is not writable.";

        /// <summary>
        /// This text and InvalidUELength2 both quote the offending line in {0}; they differ only in
        /// which length check the second sentence names.
        /// </summary>
        public const string InvalidUELength = "Invalid UUEncode line '{0}'. Declared data length not encoded.";

        public const string InvalidUELength2 = "Invalid UUEncode line '{0}'. Data length is not a multiple of 4.";

        public const string MailErrorUnknown = "Unspecified mail error.";

        public const string NoServerTypeSpecified = "Server type not specified.";

        public const string ReadOnlyMessage = "Cannot change read-only message.";

        public const string CircularEmbeddedMessageReference = "Adding this embedded message to the list would lead to circular dependency.";

        public const string WritableMessageContentNotSupported = "Accessing writable content stream of attached embedded message is not supported.";

        public const string MessageContentImmutableWithoutMimeTree = "Modifying message content is not possible for messages loaded without parsing the MIME tree.";

        public const string TnefInvalidMessage = "Invalid TNEF message.";

        public const string TnefInvalidMessagePart = "Invalid TNEF message part.";

        public const string TnefNotEnoughAttachmentData = "Invalid TNEF message (not enough data of attachment part).";

        public const string TnefUnknownEmbeddedObject = "Unknown TNEF embedded object.";

        public const string TnefUnknownType = "Unknown TNEF type.";

        public const string TnefInvalidMultiValueElement = "Invalid TNEF multi value.";

        public const string TnefOleDateNotSupported = "TNEF OLE DATE not supported yet.";

        public const string TnefUnknownCompressionType = "Unknown TNEF compression type tag.";

        public const string CompoundMsgConstructionError = "Error while constructing compound MSG file.";

        public const string CompoundMsgParsingError = "Error while parsing compound MSG file.";

        public const string SigningInvalidSignatureStyle = "Invalid signature style.";

        /// <summary>
        /// This text and ValidatingUnsignedMessage2 describe the same condition; only the first
        /// names the validate operation.
        /// </summary>
        public const string ValidatingUnsignedMessage = "Cannot validate a message that is not signed.";

        public const string ValidatingUnsignedMessage2 = "The message is not signed.";

        public const string AlreadySignedMessage = "The message has already been signed.";

        public const string DecryptingNotEncryptedMessage = "The message is not encrypted.";

        public const string AlreadyEncryptedMessage = "The message has already been encrypted.";

        public const string SigningModifiedMessage = "Cannot save or encrypt the message because the signed content has been modified. Remove the signature first.";

        public const string NoMessageRecipients = "One or more recipients have to be specified to be able to encrypt the message.";

        public const string NoMessageSigners = "One or more signers have to be specified to be able to sign the message.";

        public const string InvalidEncryptionAlgorithm = "Invalid encryption algorithm.";

        public const string MissingEnvelopedContentInfo = "Missing enveloped content info. This should never happen.";

        /// <summary>
        /// Together with sealed, the private constructor prevents both instances and subclasses, so
        /// members are reached through the type name alone.
        /// </summary>
        private MailStrings()
        {
        }
    }
}
