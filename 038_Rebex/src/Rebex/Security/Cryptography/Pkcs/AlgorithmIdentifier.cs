using System;
using System.Formats.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An algorithm identifier (RFC 5280, 4.1.1.2): the object identifier of an algorithm and its
	/// DER-encoded parameters, if any.
	/// </summary>
	public class AlgorithmIdentifier
	{
		private readonly string oid;
		private readonly byte[] parameters;

		public AlgorithmIdentifier(string oid) : this(oid, null)
		{
		}

		public AlgorithmIdentifier(string oid, byte[] parameters)
		{
			if (oid == null)
				throw new ArgumentNullException("oid");
			this.oid = oid;
			this.parameters = parameters;
		}

		/// <summary>
		/// Gets the dotted form of the algorithm's object identifier.
		/// </summary>
		public string Oid
		{
			get { return oid; }
		}

		/// <summary>
		/// Gets the DER encoding of the parameters, or null when they are absent.
		/// </summary>
		public byte[] Parameters
		{
			get { return parameters; }
		}

		// AlgorithmIdentifier ::= SEQUENCE { algorithm OBJECT IDENTIFIER, parameters ANY OPTIONAL }
		internal void Write(AsnWriter writer)
		{
			writer.PushSequence();
			writer.WriteObjectIdentifier(oid);
			if (parameters != null)
				writer.WriteEncodedValue(parameters);
			writer.PopSequence();
		}

		internal static AlgorithmIdentifier Read(AsnReader reader)
		{
			AsnReader seq = reader.ReadSequence();
			string oid = seq.ReadObjectIdentifier();
			byte[] parameters = seq.HasData ? seq.ReadEncodedValue().ToArray() : null;
			return new AlgorithmIdentifier(oid, parameters);
		}
	}
}
