/*
 * A variant of the hjrtk key that declines every parameter set in umkkg. Unlike canhq, rpikl
 * returns the xynry output unchanged, and blobs are re-encoded through tuvst.qgnux.
 */
using System.Security;
using System.Security.Cryptography;
namespace irekm
{
	[SecuritySafeCritical]
	internal class tawlj : hjrtk, zodmb, vtfnw, qrnyk
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="tawlj"/> class using a supplied descriptor.
		/// </summary>
		public tawlj(fukzb algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}

		public override bool umkkg(lmiqn parameters)
		{
			return false;
		}

		public virtual wvewx ajybz(byte[] data)
		{
			sgdzw();
			return bbiid(data);
		}

		public byte[] rpikl(byte[] data)
		{
			sgdzw();
			return xynry(data);
		}

		protected override byte[] nyuyt(byte[] blob)
		{
			uxdsi koblob = tuvst.xxxbv(urevq.duvsu.njlon);
			// The flag passed to qgnux is set only when ihnxj equals the string that bd.bt(50436)
			// yields.
			bool rsa1Fix = urevq.duvsu.ihnxj == bd.bt(50436);
			return tuvst.qgnux(blob, koblob, urevq.bdeew.jdytu.aozdx, rsa1Fix);
		}
	}
}
