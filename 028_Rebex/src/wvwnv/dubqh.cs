/*
 * Abstract base for server-side key exchange steps: woapy consumes each incoming packet, while
 * vhggx and qezfz expose the resulting secret and hash.
 */
using System;

namespace wvwnv
{
	abstract class dubqh
	{
		protected Rebex.Security.Cryptography.HashingAlgorithm ofmek;
		protected Byte[] bsrot;
		protected Byte[] xfwtp;
		protected Byte[] ehrtc;
		protected Byte[] kamhd;

		public abstract byte[] vhggx { get; }
		public abstract byte[] qezfz { get; }

		public abstract bool woapy(ggrgr packetType, eqbcw packet);

		/// <summary>
		/// Must be called before woapy, because the subclasses hash these five stored values.
		/// </summary>
		public virtual void qiqqa(Rebex.Security.Cryptography.HashingAlgorithm hashAlgorithm, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			ofmek = hashAlgorithm;
			bsrot = clientVersion;
			xfwtp = serverVersion;
			ehrtc = clientKexInit;
			kamhd = serverKexInit;
		}
	}
}
