/*
 * Keeps a distinguished name together with its raw encoded bytes, so it can be written back as
 * read and also used as a parsed name. After decoding, Value stays null until Finish parses the
 * collected bytes.
 */
namespace Rebex.Security.Cryptography.Pkcs
{
	#region DistinguishedNameNode
	using Rebex.Security.Cryptography.Asn1;
	using Rebex.Security.Certificates;

	internal class DistinguishedNameNode : RawNode
	{
		private DistinguishedName _dn;

		public DistinguishedNameNode()
		{
		}

		public DistinguishedNameNode(DistinguishedName dn)
			: base(dn.ToArray())
		{
			_dn = dn;
		}

		public DistinguishedName Value
		{
			get { return _dn; }
		}

		public override IAsn1Node CreateNode(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
			return base.CreateNode(type, constructed, position);
		}

		public override void Finish()
		{
			base.Finish();

			_dn = new DistinguishedName(base.Value);
		}
	}
	#endregion
}
