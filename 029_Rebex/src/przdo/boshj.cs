using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Record processor; eidom leaves the record unchanged and returns its length.
	/// </summary>
	internal abstract class boshj
	{
		private class fqwyx : boshj
		{
			public override int sbvhh(byte[] p0, int p1)
			{
				return p1;
			}
		}

		public static readonly boshj eidom = new fqwyx();

		public virtual ICryptoTransform xymrg => null;

		public abstract int sbvhh(byte[] p0, int p1);

		public virtual void sbhzi()
		{
		}
	}
}
