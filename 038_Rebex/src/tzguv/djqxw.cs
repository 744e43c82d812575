using System;

namespace tzguv
{
	/// <summary>
	/// Represents <b>OriginatorPublicKey</b> type.
	/// </summary>
	internal class djqxw : xlbgj // see RFC 5652
	{
		/// <summary>
		/// Contains originator public key algorithm.
		/// </summary>
		private qnbce algorithm;

		/// <summary>
		/// Contains originator public key.
		/// </summary>
		private jqlpp publicKey;

		/// <summary>
		/// Gets originator public key algorithm
		/// </summary>
		public qnbce gvgex
		{
			get
			{
				return algorithm;
			}
		}

		/// <summary>
		/// Gets originator public key.
		/// </summary>
		/// <returns>Array containing raw public key.</returns>
		public byte[] pjagx
		{
			get
			{
				// Requires publicKey to be set by decoding; the class has no constructor that
				// fills it.
				return publicKey.qnrnb;
			}
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Tag 0 is the algorithm and tag 1 the public key; any other tag yields null.
			switch (tag)
			{
			case 0:
				algorithm = new qnbce();
				return algorithm;
			case 1:
				publicKey = new jqlpp();
				return publicKey;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			// Both parts are required once decoding completes.
			if (algorithm == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Originator identifier does not contain an algorithm.");
			}
			if (publicKey == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Originator identifier does not contain a public key.");
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			writer.obqao(xkjxt.fcdgo, new xlbgj[] { algorithm, publicKey });
		}
	}

}
