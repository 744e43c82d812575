using System;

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
	}
}
