/*
 * Builds, signs, writes and parses PKCS #10 certification requests. A request is either created
 * from a subject and public key, given extensions and signed once, or parsed from DER or PEM text,
 * which leaves it already signed. Signing serializes CertificationRequestInfo and signs exactly
 * those bytes, kept in encodedInfo. Parsing keeps the received info bytes there and decodes them
 * again into info. Verify and Encode both work from encodedInfo, so the signed bytes are never
 * rebuilt from parsed objects. ToArray and SaveBase64 need a signature first.
 */
namespace lcfzw
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Represents a PKCS #10 certification request.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class X509CertificationRequest : IAsn1Type
	{
		/// <summary>
		/// Holds the raw info bytes the signature covers; it is set by SignData or by decoding and
		/// written verbatim by Encode.
		/// </summary>
		private Asn1Raw encodedInfo;
		private AlgorithmIdentifier signatureAlgorithm;
		private Asn1BitString signature;
		private CertificationRequestInfo info;
		private DistinguishedName subject;
		/// <summary>
		/// Null during decoding until EndDecoding sets it; at signing its contents are folded into
		/// an attribute of info.
		/// </summary>
		private X509ExtensionCollection extensions;

		public X509CertificationRequest(DistinguishedName subject, PublicKeyInfo publicKey)
		{
			if (subject == null) throw new ArgumentNullException("subject");
			if (publicKey == null) throw new ArgumentNullException("publicKey");

			info = new CertificationRequestInfo();
			info.Subject = subject;
			info.PublicKey = publicKey;
			this.subject = subject;
			extensions = new X509ExtensionCollection();
		}
		public X509CertificationRequest(byte[] request)
		{
			if (request == null) throw new ArgumentNullException("request");
			if (request.Length == 0) throw new ArgumentException(StringTable.Get(14141), "request");
			// A DER request begins with the SEQUENCE tag byte 0x30; any other first byte sends the
			// input through Desanitize as PEM text.
			if (request[0] != 0x30) request = Desanitize(request);

			Asn1.Deserialize(this, request);
		}
		private static byte[] Desanitize(byte[] value)
		{
			int i = 0;

			// Only bytes below 127 are accepted, so the text must be 7-bit before it is decoded
			// with the default encoding.
			while (i < value.Length)
			{
				if (value[i] >= 127) throw new CryptographicException("Invalid sanitized request");
				i++;
			}

			var stringBuilder = Strings.DefaultEncoding.GetString(value, 0, value.Length);
			// Trailing NUL padding is removed first, then surrounding whitespace, so text followed
			// by "\0\0" and a newline ends exactly at the END marker. The NEW header is mapped to
			// the plain one but the END line is not, so input ending in the NEW end line is
			// rejected.
			stringBuilder = stringBuilder.TrimEnd('\0').Trim();
			stringBuilder = stringBuilder.Replace("-----BEGIN NEW CERTIFICATE REQUEST-----", "-----BEGIN CERTIFICATE REQUEST-----");
			var text = "-----BEGIN CERTIFICATE REQUEST-----";
			var str1 = "-----END CERTIFICATE REQUEST-----";

			if (!stringBuilder.StartsWith(text, StringComparison.Ordinal))
			{
				throw new CryptographicException("Invalid sanitized request");
			}

			if (!stringBuilder.EndsWith(str1, StringComparison.Ordinal))
			{
				throw new CryptographicException("Invalid sanitized request");
			}

			// Everything between the markers, line breaks included, goes to
			// Convert.FromBase64String, which skips whitespace; any other bad character becomes a
			// CryptographicException.
			stringBuilder = stringBuilder.Substring(text.Length, stringBuilder.Length - text.Length - str1.Length);

			try
			{
				return Convert.FromBase64String(stringBuilder);
			}
			catch (FormatException fe)
			{
				throw new CryptographicException("Invalid sanitized request", fe);
			}
		}
		private void CheckSigned()
		{
			if (signature == null) throw new InvalidOperationException("Request is not signed yet");
		}
		public void SaveBase64(string fileName)
		{
			if (fileName == null) throw new ArgumentNullException("fileName");
			// Checked before the file is opened, so an unsigned request throws before the file is
			// touched.
			CheckSigned();
			var fileStream = SecurityUtil.OpenFile(fileName);
			try
			{
				SaveBase64(fileStream);
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
		}
		public void SaveBase64(Stream output)
		{
			if (output == null) throw new ArgumentNullException(StringTable.Get(14100));
			// ToArray checks the signature again; disposing the writer flushes the marker lines
			// and the base64 body into output.
			var bytes = ToArray();
			using (var w = new StreamWriter(new NonClosingStream(output, true)))
			{
				var i = "-----BEGIN CERTIFICATE REQUEST-----";

				w.WriteLine(i);
				Base64.Write(w, bytes);
				w.WriteLine("-----END CERTIFICATE REQUEST-----");
			}
		}
		public bool Verify()
		{
			return Verify(null);
		}
		public bool Verify(DistinguishedName expectedSubject)
		{
			if (signature == null) throw new InvalidOperationException("Request is not signed yet");

			// The signature is checked over encodedInfo's raw bytes, using the key from info and
			// flags from the stored signature algorithm. The subject is compared only after that
			// check succeeds, by the text of both names.
			using (var asymmetricVerification = new AsymmetricSignature())
			{
				asymmetricVerification.ImportPublicKey(info.PublicKey);
				byte[] data = encodedInfo.RawData;
				var formatFlags = GetFormatFlags(asymmetricVerification.KeyAlgorithm);

				if (!asymmetricVerification.VerifyData(data, signature.Value, formatFlags))
				{
					return false;
				}
			}

			if (expectedSubject != null && info.Subject.ToString() != expectedSubject.ToString())
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Each Sign overload refuses a second signing and sets signatureAlgorithm before SignData,
		/// because GetFormatFlags reads it. This overload disposes the AsymmetricSignature it
		/// creates, while the overload taking a signer leaves disposal to the caller.
		/// </summary>
		public void Sign(PrivateKeyInfo privateKey, SignatureHashAlgorithm hashAlgorithm)
		{
			if (privateKey == null) throw new ArgumentNullException(StringTable.Get(14044));
			if (signature != null) throw new InvalidOperationException("Request is allready signed");

			using (var asymmetricSignature = new AsymmetricSignature())
			{
				asymmetricSignature.ImportPrivateKey(privateKey);
				signatureAlgorithm = asymmetricSignature.GetSignatureAlgorithm(hashAlgorithm);
				SignData(asymmetricSignature);
			}
		}
		public void Sign(AsymmetricSignature signer, SignatureHashAlgorithm hashAlgorithm)
		{
			if (signer == null) throw new ArgumentNullException(StringTable.Get(21258));
			if (signature != null) throw new InvalidOperationException("Request is allready signed");

			signatureAlgorithm = signer.GetSignatureAlgorithm(hashAlgorithm);
			SignData(signer);
		}
		public void Sign(AsymmetricAlgorithm key, SignatureHashAlgorithm hashAlgorithm)
		{
			if (key == null) throw new ArgumentNullException(StringTable.Get(21258));
			if (signature != null) throw new InvalidOperationException("Request is allready signed");

			var asymmetricSignature = AsymmetricSignature.Create(key, false);

			try
			{
				signatureAlgorithm = asymmetricSignature.GetSignatureAlgorithm(hashAlgorithm);
				SignData(asymmetricSignature);
			}
			finally
			{
				if (asymmetricSignature != null)
				{
					asymmetricSignature.Dispose();
				}
			}
		}
		private void SignData(AsymmetricSignature sg)
		{
			// Non-empty extensions are serialized into one attribute with the same OID that
			// EndDecoding searches for; an empty collection adds nothing.
			if (extensions.Count > 0)
			{
				byte[] extensionData = Asn1Writer.Serialize(extensions);
				var attribute = new X509Attribute((Oid)StringTable.Get(25031), new byte[][] { extensionData });
				info.Attributes.Add(attribute);
			}

			// Freezing both collections before serializing keeps later edits from diverging from
			// the signed bytes.
			extensions.Freeze();
			info.Attributes.Freeze();

			byte[] infoBytes = Asn1Writer.Serialize(info);
			encodedInfo = new Asn1Raw(infoBytes);

			var schf = GetFormatFlags(sg.KeyAlgorithm);
			var signatureBytes = sg.SignData(infoBytes, schf);

			signature = new Asn1BitString(signatureBytes, 0);
		}

		/// <summary>
		/// The hash algorithm comes from signatureAlgorithm, so this runs only after Sign or
		/// decoding has set it. ECDsa keys also get SignatureFormat.Pkcs, and other keys keep the
		/// default format.
		/// </summary>
		private SignatureFormatFlags GetFormatFlags(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId)
		{
			var formatFlags = new SignatureFormatFlags
			{
				HashingAlgorithmId = signatureAlgorithm.GetHashAlgorithmId(true)
			};

			SignatureFormatFlags e = formatFlags;

			if (asymmetricKeyAlgorithmId == AsymmetricKeyAlgorithmId.ECDsa)
			{
				e.SignatureFormat = SignatureFormat.Pkcs;
			}

			return e;
		}

		/// <summary>
		/// Gets the public key of the current certification request.
		/// </summary>
		/// <value>Instance of <see cref="PublicKeyInfo"/> that contains the public key of the current certification request.</value>
		public PublicKeyInfo Key => info.PublicKey;
		/// <summary>
		/// Gets the subject of the certification request.
		/// </summary>
		/// <value>Instance of <see cref="DistinguishedName"/> that contains the subject of the current certification request.</value>
		public DistinguishedName Subject => subject;
		/// <summary>
		/// Gets the DNS names and IP addresses from the subject alternative name extension of the certification request.
		/// </summary>
		/// <returns>
		/// Array of DNS names and IP addresses, or null if the request contains none.
		/// </returns>
		public string[] GetSubjectAlternativeName()
		{
			X509Extension subjectAlternativeName = null;

			// Only the first extension with the matching OID is used.
			for (var i = 0; i < extensions.Count; i++)
			{
				if (extensions[i].Oid == StringTable.Get(13129))
				{
					subjectAlternativeName = extensions[i];
					break;
				}
			}

			if (subjectAlternativeName == null)
			{
				return null;
			}

			var generalNames = new GeneralNames();
			Asn1.Deserialize(generalNames, subjectAlternativeName.Value);
			var stringList = new List<string>();
			// DNS names come first, then IP addresses as text. For example, two DNS names and one
			// address give a three-element array, and no names at all give null rather than an
			// empty array.
			string[] strings = generalNames.GetNames(GeneralNameType.Dns);
			int j = 0;

			string je;

			for (; j < strings.Length; j++)
			{
				je = strings[j];
				stringList.Add(je);
			}

			System.Net.IPAddress[] iPAddressEntries = generalNames.GetIPAddresses();
			j = 0;

			while (j < iPAddressEntries.Length)
			{
				System.Net.IPAddress iPAddress = iPAddressEntries[j];
				stringList.Add(iPAddress.ToString());
				j++;
			}

			if (stringList.Count != 0)
			{
				return stringList.ToArray();
			}

			return null;
		}
		/// <summary>
		/// Gets the attributes of the certification request.
		/// </summary>
		/// <value>Collection of attributes of the current certification request.</value>
		public X509AttributeCollection Attributes
		{
			get
			{
				return info.Attributes;
			}
		}
		/// <summary>
		/// Gets the extensions of the certification request.
		/// </summary>
		/// <value>Collection of extensions of the current certification request.</value>
		public X509ExtensionCollection Extensions
		{
			get
			{
				return extensions;
			}
		}
		/// <summary>
		/// Returns the encoded form of the signed certification request.
		/// </summary>
		/// <returns>Array of bytes containing the encoded certification request.</returns>
		public byte[] ToArray()
		{
			CheckSigned();
			return Asn1Writer.Serialize(this);
		}
		void IAsn1Type.BeginDecoding(Asn1Tag tag, bool constructed, int length)
		{
			Asn1.CheckTag(Asn1Tag.Sequence, tag, constructed);
		}
		IAsn1Type IAsn1Type.GetComponent(Asn1Tag tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					encodedInfo = new Asn1Raw();
					return encodedInfo;
				case 1:
					signatureAlgorithm = new AlgorithmIdentifier();
					return signatureAlgorithm;
				case 2:
					signature = new Asn1BitString();
					return signature;
				default:
					return null;
			}
		}
		void IAsn1Type.DecodeValue(byte[] buffer, int offset, int count)
		{
		}
		void IAsn1Type.EndDecoding()
		{
			if (encodedInfo == null) throw new CryptographicException(StringTable.Get(25009));
			if (signatureAlgorithm == null) throw new CryptographicException(StringTable.Get(24692));
			if (signature == null) throw new CryptographicException(StringTable.Get(24636));

			info = new CertificationRequestInfo();
			// The info is decoded from the kept raw bytes, and Subject then returns a clone of the
			// decoded name rather than info's own object.
			Asn1.Deserialize(info, encodedInfo.RawData);
			subject = info.Subject.Clone();

			// The loop does not stop at a match, so when several extension attributes carry values
			// the last one wins, and only its first value is parsed.
			foreach (X509Attribute attribute in info.Attributes)
			{
				if (attribute.Oid.Value == StringTable.Get(25031) && attribute.Values.Count != 0)
				{
					byte[] extensionData = attribute.Values[0];
					extensions = new X509ExtensionCollection(extensionData);
					extensions.Freeze();
				}
			}

			// Without such an attribute, an empty, unfrozen collection is used, so Extensions is
			// not null after parsing.
			extensions = extensions ?? new X509ExtensionCollection();
		}
		void IAsn1Type.Encode(Asn1Writer writer)
		{
			// Writing encodedInfo rather than info keeps the signed bytes identical in the output.
			writer.WriteValues(new IAsn1Type[] { encodedInfo, signatureAlgorithm, signature });
		}
	}
}
