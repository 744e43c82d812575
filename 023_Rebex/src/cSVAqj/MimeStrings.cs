namespace cSVAqj 
{	
	/// <exclude/>
	internal sealed class MimeStrings
	{
		/// <summary>
		/// Unlike the texts below, this is a static readonly field. Its value is read at run time,
		/// not copied into calling code when that code is compiled.
		/// </summary>
		public static readonly string WrongPlatform = "This version of Rebex Mime does not support .NET Compact Framework. Please use the CF version.";

		/// <summary>
		/// The private constructor keeps the class from being instantiated, since it only holds
		/// message texts.
		/// </summary>
		private MimeStrings() {}
		
		/// <summary>
		/// The const texts are copied into each calling assembly at compile time, so a changed text
		/// reaches callers only after they are rebuilt.
		/// </summary>
		public const string ContentLocationNotFound = "Cannot resolve relative URL, because no parent entitiy has a Content-Location header.";
		public const string ContentTypeNotValid = "Media type is not valid.";
		/// <summary>
		/// Texts with {0} or {1} are format strings. Callers must supply an argument for every
		/// placeholder, or String.Format throws FormatException.
		/// </summary>
		public const string CannotConstructUrl = "Cannot construct URL from '{0}' and '{1}'.";
		public const string InvalidUrl = "Value '{0}' is not a valid URL.";
		public const string UnknownTransferEncoding = "Unknown transfer encoding.";
		public const string InvalidArgumentType = "Invalid argument type.";
		public const string InvalidTypeInCollection = "Invalid item type in the collection.";
		public const string NullInCollection = "Null item is present in the collection.";
		public const string EmptyParameterName = "Parameter name is empty.";
		/// <summary>
		/// {0} is the name of the parameter that is repeated.
		/// </summary>
		public const string ParameterAlreadyExists = "Parameter '{0}' already exists.";
		public const string InvalidEncodedChar = "Invalid encoded character.";
		public const string InvalidChar = "Invalid character.";
		public const string InvalidMimeVersion = "Invalid MIME version header.";
		public const string PrematureHeaderEnd = "Header ends prematurely.";
		public const string DigitExpected = "Digit expected.";
		/// <summary>
		/// {0} is the character that was expected.
		/// </summary>
		public const string HeaderEndInsteadOfChar = "Header ends prematurely while character '{0}' was expected.";
		/// <summary>
		/// {0} is the character actually read and {1} the expected one. This is the reverse of the
		/// order used in the text above.
		/// </summary>
		public const string ExpectedCharNotFound = "Character '{0}' read instead of expected character '{1}'.";
		public const string Base64DecodingError = "Base64 decoding error.";
		public const string QuotedPrintableDecodingError = "Quoted-printable decoding error.";
		public const string InvalidMessageLongHeaderLine = "Unable to parse mail message, headers contains a line that is too long.";
		public const string InvalidMessageInvalidHeaderLine = "Unable to parse mail message, headers end with an invalid line.";
		public const string InvalidMessageMissingBody = "Unable to parse mail message, no body was found.";
		public const string InvalidMessageNoHeadersNoBody = "Unable to parse mail message, no headers and no body found.";
		public const string InvalidMessageOutlook = "The mail message is not in MIME format. It uses an unsupported and proprietary Outlook format.";
		public const string UnknownMessageItem = "Unknown message item encountered.";
		public const string EmptyHeaderName = "Header name is empty.";
		public const string EnumeratorListChanged = "Enumerated list has been changed.";
		public const string EnumeratorExpectingMoveNext = "MoveNext has not been called yet on this enumerator.";
		public const string CannotAddSubpart = "Cannot add a subpart to an entity of type '{0}'.";
		public const string EntityCircularDependancy = "Adding this entity to the list would lead to circular dependancy.";
		public const string EntityChildOfAnotherParent = "The entity is already a child of another parent.";
		public const string EntityChildAlready = "The entity is already a child of this parent.";
		public const string NotAscii = "Not an ASCII string.";
		public const string MissingBoundaryParameter = "Missing boundary parameter.";
		/// <summary>
		/// {0} is the encoding name and {1} the entity type.
		/// </summary>
		public const string InvalidEncodingForEntity = "Cannot use '{0}' encoding for '{1}' entity.";
		public const string BodyCharsNotText = "Body contains characters that are invalid for text.";
		public const string BodyCharsNotEncodable = "Body contains characters that cannot be encoded by the selected transfer encoding. Consider using Base64 or QuotedPrintable transfer encoding.";
		public const string BodyLinesTooLong = "Body contains lines that are too long. Consider using Base64 or QuotedPrintable transfer encoding.";
		public const string InvalidMediaType = "Media type '{0}' is not appropriate for text.";
		/// <summary>
		/// {0} is the position of the offending character.
		/// </summary>
		public const string InvalidEnvelopeIdCharacter = "Invalid character in envelope ID at position {0}.";
		/// <summary>
		/// {0} is the excess over the limit, not the total length. A 105-character ID gives 5.
		/// </summary>
		public const string EnvelopeIdTooLong = "Supplied envelope ID exceeds the maximum allowed length (100) by {0} characters.";
		public const string InvalidCharAtPosition = "Invalid character at position {0}.";
		public const string UnknownCharset = "Unknown charset.";
		public const string EmptyPath = "Path is empty.";
		public const string UnspecifiedError = "Unspecified MIME error.";
		public const string ReadOnlyMessage = "Cannot change read-only message.";
		public const string CannotGetNonLeafContent = "Accessing content stream of non-leaf entities is not supported.";
		/// <summary>
		/// Both this text and the next name the method whose streams must be closed, so keep them
		/// in step with its public name.
		/// </summary>
		public const string CannotGetContent = "Cannot get entity content stream because it is currently in use. Make sure to call the Close method on streams returned by MimeEntity.GetContentStream.";
		public const string CannotCloneContent = "Cannot clone entity content stream because it is currently in use. Make sure to call the Close method on streams returned by MimeEntity.GetContentStream.";
		public const string ReadOnlyStream = "The stream is read-only.";
		public const string FileBasedContentNotWritable = "File-based content is not writable.";
		public const string SignedMessageAlwaysReadOnly = "Signed message is always read-only.";
		public const string MissingSignature = "Signature for one or more signed entities is missing. Make sure to call the Sign method prior to saving or sending the message.";
		public const string MissingEncryption = "One or more entities to be encrypted were not encrypted yet. Make sure to call the Encrypt method prior to saving or sending the message.";
		public const string InvalidSignatureStyle = "Specified signature style is not valid for the this entity.";
		public const string UnknownSignatureStyle = "Specified signature style is unknown.";
		public const string NotEnvelopedEntity = "Unable to encrypt or decrypt an entity that does not have encrypted content.";
		public const string NotSignedEntity = "Unable to sign or validate entity that does not have signed content.";
		public const string AlreadySigned = "The content of this entity is already signed.";
		public const string AlreadyEncrypted = "The content of this entity is already encrypted.";
		public const string NotEncrypted = "The content of this entity is not encrypted.";
		public const string MissingRecipients = "One or more recipients have to be specified to be able to encrypt the message.";
		public const string MissingSigners = "One or more signers have to be specified to be able to sign the message.";
		public const string DsaCertificateCannotEncrypt = "DSA certificate cannot be used to encrypt data.";
		public const string UnsupportedCertificate = "Unsupported certificate key type.";
		/// <summary>
		/// {0} is the algorithm and {1} the certificate type.
		/// </summary>
		public const string InvalidSignatureAlgorithm = "The {0} signature algorithm cannot be used with {1} certificate.";
		public const string UnsupportedEncryptionForGostCert = "Unable to combine GOST certificates and non-GOST encryption algorithms in a single encrypted message.";
		public const string UnsupportedEncryptionForRsaCert = "Unable to combine RSA certificates and GOST encryption algorithms in a single encrypted message.";
		public const string PathAccessDenied = "Local path is not a file path or you do not have permission to access it.";
	}
}
