/*
 * Record-processing step: sbvhh transforms a record in place and returns its new length, while
 * eidom passes records through unchanged and offers no transform.
 */
using System.Security.Cryptography;

namespace przdo
{
	internal abstract class boshj
	{
		private class fqwyx : boshj
		{
			public override int sbvhh(byte[] record, int length)
			{
				return length;
			}
		}

		public static readonly boshj eidom = new fqwyx();

		public virtual ICryptoTransform xymrg => null;

		public abstract int sbvhh(byte[] record, int length);

		public virtual void sbhzi()
		{
		}
	}
}
