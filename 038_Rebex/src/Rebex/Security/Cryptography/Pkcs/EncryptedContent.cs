/*
 * Wraps an existing chunked octet-string node so it can be written as a one-element SEQUENCE. It
 * is encode-only: every decoding member throws NotSupportedException.
 */
namespace Rebex.Security.Cryptography.Pkcs
{
	using System;
	using Rebex.Security.Cryptography.Asn1;

	internal class EncryptedContent : IAsn1Node
	{
		private readonly ChunkedOctetStringNode _content;

		public EncryptedContent(ChunkedOctetStringNode content)
		{
			_content = content;
		}

		#region IAsn1Node Members

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			throw new NotSupportedException();
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			throw new NotSupportedException();
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		void IAsn1Node.Finish()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The content node is the caller's own instance held by reference, so its state at Save
		/// time is what gets written.
		/// </summary>
		void IAsn1Node.Save(Asn1Encoder output)
		{
			output.WriteSequence(_content);
		}

		#endregion
	}
}
