/*
 * Models the body of a certificate request: a version, a subject name, public key info and an
 * optional context-tagged attribute set. During decoding, CreateNode builds a fresh node for each
 * position. Finish then checks that the version, subject and key info all arrived, and freezes the
 * key info and attribute collection. When encoding, Save writes the attribute set only if it has
 * entries.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates;

namespace Rebex.Security.Cryptography.Pkcs
{
	#region CertificationRequestInfo
	internal class CertificationRequestInfo : IAsn1Node
	{
		private IntegerNode _version;
		private DistinguishedNameNode _subject;
		private PublicKeyInfo _spki;
		private CryptographicAttributeCollection _attributes = new CryptographicAttributeCollection();

		internal CertificationRequestInfo()
		{
			// New instances start at version 0; decoding replaces this node with the one read.
			_version = new IntegerNode(0);
		}

		public DistinguishedName Subject
		{
			get
			{
				// Returns null when no subject was decoded or Subject was set to null.
				return _subject?.Value;
			}
			set
			{
				if (value == null)
				{
					_subject = null;
					return;
				}

				_subject = new DistinguishedNameNode(value);
			}
		}

		public CryptographicAttributeCollection Attributes
		{
			get { return _attributes; }
		}

		public PublicKeyInfo PublicKeyInfo
		{
			get { return _spki; }
			set { _spki = value; }
		}

		#region IAsn1Node Members

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					_version = new IntegerNode();
					return _version;

				case 1:
					_subject = new DistinguishedNameNode();
					return _subject;

				case 2:
					_spki = new PublicKeyInfo();
					return _spki;

				// Attributes arrive as an implicitly tagged SET with context tag 0 and are added
				// to the existing collection, so the Attributes property sees them.
				case 0x10000 | 0:
					return new ImplicitNode(_attributes, 0, Asn1Type.Set);
			}

			return null;
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
			if (_version == null)
				throw new CryptographicException("Version not found in public key and challenge.");

			if (_subject == null)
				throw new CryptographicException("Subject not found in public key and challenge.");

			if (_spki == null)
				throw new CryptographicException("Public key info not found in public key and challenge.");

			_spki.SetReadOnly();
			_attributes.SetReadOnly();
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			// An empty attribute collection leaves the tagged field out entirely rather than
			// writing an empty SET.
			if (_attributes.Count == 0)
			{
				output.WriteSequence(_version, _subject, _spki);
				return;
			}

			output.WriteSequence(_version, _subject, _spki, new ImplicitNode(_attributes, 0, Asn1Type.Set));
		}

		#endregion
	}
	#endregion
}
