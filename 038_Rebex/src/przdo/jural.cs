/*
 * Holds the signed body of a certificate: an identity wrapped as item 1, a time, a signature
 * algorithm, an optional version and optional extensions. rledk hands out child objects as
 * decoding reaches them. qqtyr then checks the required parts, and xshbp writes the parts back in
 * a fixed order.
 */
using System;
using System.Collections.Generic;

using bg = global::bg;

namespace przdo
{
	internal class jural : xhzls
	{
		const int DefaultVersion = 0;
		henaf version = null;
		wvjhr identity = null;
		lwaal time = null;
		sxrxx algorithm = null;

		/// <summary>
		/// Returns a Asn1.AlgorithmIdentifier of the signature.
		/// </summary>
		public sxrxx iobcn => algorithm;

		/// <summary>
		/// Returns the list of certificate extensions.
		/// </summary>
		public klpkz tzwln => extensions ?? (extensions = klpkz.wrwpg());

		private klpkz extensions = null;

		internal jural()
		{
		}

		/// <summary>
		/// Initializes a new instance of CertificateInfo.
		/// </summary>
		public jural(xdiuk p0, DateTime p1, sxrxx p2, params alcji[] p3)
		{
			identity = new wvjhr(new eofjd(p0), 1);
			time = new lwaal(p1, ydwri.zthhr);
			algorithm = p2;

			// A null or empty extension list leaves extensions null, so nothing is written for it
			// and tzwln builds a list only on first use.
			if (p3 != null && p3.Length > 0)
				extensions = klpkz.wrwpg(p3);
		}

		public void egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		public xhzls rledk(ydwri tag, bool isConstructed, int index)
		{
			switch (index)
			{
				case 0: return time = new lwaal();
				case 1: return algorithm = new sxrxx();
				case 65536: return new wvjhr((version = new henaf()), 0);
				// The first item 1 met becomes the identity, and any later item 1 is read as the
				// extension list.
				case 65537:
					wvjhr rr;
					if (identity == null)
						return rr = (identity = new wvjhr(kqarh.uppzb(tag, isConstructed, index), 1));
					else
					{
						extensions = new klpkz();
						return rr = new wvjhr(extensions, 1);
					}
				case 65538: return rr = (identity = new wvjhr(kqarh.uppzb(tag, isConstructed, index), 2));
				default: return null;
			}
		}

		public void qqtyr()
		{
			// Identity, time and algorithm are required, while version and extensions may be
			// absent.
			if (identity == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(28121));
			if (time == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(28135));

			if (algorithm == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(28082));

			if (extensions != null)
				extensions.chehy();
		}

		public void vszwr(byte[] buffer, int offset, int count)
		{
		}

		public void xshbp(qiytt writer)
		{
			System.Collections.Generic.List<xhzls> list = new System.Collections.Generic.List<xhzls> { identity, time, algorithm };

			// A version of zero is left out, and so is an empty extension list, so in that case
			// only the three required parts are written.
			if (version != null)
			{
				if (version.xdkqd() != 0)
					list.Insert(0, new wvjhr(version, 0));
			}
			if (extensions != null)
			{
				if (extensions.Count > 0)
					list.Add(new wvjhr(extensions, 1));
			}
			writer.qknqc(list);
		}
	}
}
