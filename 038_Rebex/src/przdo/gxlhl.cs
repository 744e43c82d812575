// Written from its callers (haxeg, ltojo, bbaen, pjqgr, tkedh): the parameters of an elliptic curve key.
namespace przdo
{
	/// <summary>
	/// An elliptic curve key: its curve (by alias, as jhege.pqrxn gives it), the private value
	/// (null for a public key) and the public point's coordinates.
	/// </summary>
	internal struct gxlhl
	{
		public string wctgt;
		public byte[] roaaf;
		public byte[] jgdgs;
		public byte[] mmgzf;
	}
}
