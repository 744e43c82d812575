/*
 * Gives every subclass two virtual entry points that call plczf first, then return vxhrw's or
 * vklkm's result unchanged.
 */
namespace przdo
{
	internal abstract class SignatureAlgorithmBase
		: jsxqw
		, ydybv
		, khwqg
	{
		protected SignatureAlgorithmBase(rdrqi context)
			: base(context) { }

		public virtual byte[] lmrji(byte[] data, rsjjs alg)
		{
			this.plczf();
			return this.vxhrw(data, alg);
		}

		public virtual bool fhldt(byte[] hash, byte[] signature, rsjjs alg)
		{
			this.plczf();
			return this.vklkm(hash, signature, alg);
		}
	}
}
