/*
 * Builds the cipher pieces for one named algorithm. The constructor turns the name into key size,
 * key and IV byte lengths, an algorithm id and an internal mode. The key and IV must then be set
 * with fhvzz and wvusi before vmioh, axtja or jbson run, since those read both arrays. axtja and
 * jbson pick a packet handler by mode: the authenticated-mode branches skip the MAC and use zimbq
 * directly, and the rest pair a gzrcv MAC with the transform from vmioh. Each call builds new
 * objects.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
    internal class vohik
    {
		internal static bool twppe()
		{
			return lfrzj.zsgdy(16, 16);
		}

        internal const int hqaso = 16;

        internal const int xjjvj = 16;

        private ylfon tdxet;

        private Rebex.Security.Cryptography.SymmetricKeyAlgorithmId flswe;

        private mjhrj bwcca;

        private CipherMode qgbgi;

        private string xlzwo;

        private Rebex.Net.SshEncryptionAlgorithm fsvwy;

        private int ewngt;

        private bool bexqz;

        private byte[] zimbq;

        private byte[] vpwmv;

        private int fqhok;

        private int cubym;

        private int mxpdr;

        public string fwral
		{
			get
			{
				return xlzwo;
			}
		}

        public Rebex.Net.SshEncryptionAlgorithm yzwju
		{
			get
			{
				return fsvwy;
			}
		}

        public int qtzaf
		{
			get
			{
				return ewngt;
			}
		}

        public bool aidzt
		{
			get
			{
				// True only for the three constructor branches that return early (two AES names
				// and the Chacha20Poly1305 name).
				return bwcca == mjhrj.xcczq;
			}
		}

        public int hzzee
		{
			get
			{
				return cubym;
			}
			private set
			{
				cubym = value;
			}
		}

        public int ccuoy
		{
			get
			{
				return mxpdr;
			}
			private set
			{
				mxpdr = value;
			}
		}

        public void fhvzz(byte[] p0)
		{
			zimbq = p0;
		}

        public void wvusi(byte[] p0)
		{
			vpwmv = p0;
		}

        /// <summary>
        /// Both nbbmi and dxqei reach the default case, so all ArcFour names map to filwf whatever
        /// their mode.
        /// </summary>
        internal calqh hauto()
		{
			switch (bwcca)
			{
			case mjhrj.zautm:
				return calqh.pzrbd;
			case mjhrj.xcczq:
				return calqh.aftzz;
			default:
				if (flswe == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
				{
					return calqh.filwf;
				}
				return calqh.bllbf;
			}
		}

        /// <summary>
        /// Returns a new transform on every call, keyed from zimbq and vpwmv as they are at call
        /// time.
        /// </summary>
        public ICryptoTransform vmioh()
		{
			// In zautm mode the transform from tzlls is always flhlc, in ECB, whatever bexqz is;
			// vpwmv goes to the wrapper rather than to rshtq.
			if (bwcca == mjhrj.zautm)
			{
				if (flswe != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES)
				{
					return new sstvy(tzlls().flhlc(), vpwmv);
				}
				// A delegate on tdxet, when set, replaces kxwvv for AES and also receives bexqz.
				Func<bool, byte[], byte[], ICryptoTransform> func = tdxet.xoyqd;
				if (func == null)
				{
					return new kxwvv(tzlls().flhlc(), vpwmv);
				}
				return func(bexqz, zimbq, vpwmv);
			}
			rshtq rshtq = tzlls();
			// ArcFour takes no IV, so vpwmv is not passed to it.
			if (rshtq.yihug != Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
			{
				rshtq.nnown(vpwmv);
			}
			ICryptoTransform cryptoTransform = (bexqz ? rshtq.flhlc() : rshtq.izeda());
			if (bwcca == mjhrj.dxqei)
			{
				// For dxqei, 1536 zero bytes are pushed through the fresh transform and the output
				// is thrown away, so the transform returned starts 1536 bytes into its keystream.
				byte[] array = new byte[1536];
				cryptoTransform.TransformBlock(array, 0, array.Length, array, 0);
			}
			return cryptoTransform;
		}

        private rshtq tzlls()
		{
			rshtq rshtq = new rshtq(flswe);
			rshtq.atppe = PaddingMode.None;
			rshtq.lmyhl = qgbgi;
			// fqhok is in bytes, so this is 128 for AES and Twofish, 64 for TripleDES and
			// Blowfish, and 8 for ArcFour.
			rshtq.dxzgb = fqhok * 8;
			rshtq.ykccs(zimbq);
			return rshtq;
		}

        public vohik(string p0, bool p1, ylfon p2)
		{
			xlzwo = p0;
			bexqz = p1;
			tdxet = p2;
			// A null or unknown name leaves every field at its default: ewngt 0, mode nbbmi, and
			// no CipherMode set beyond the enum default.
			if (p0 == null)
			{
				return;
			}
			if (p0 == global::gp.he(32297) || p0 == global::gp.he(32290))
			{
				ewngt = 168;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.TripleDES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDES;
				hzzee = 24;
				// Sets both the IV length and ccuoy to 8. The ArcFour branches set only fqhok, so
				// ccuoy stays 0 there.
				fqhok = (ccuoy = 8);
			}
			else if (p0 == global::gp.he(32315) || p0 == global::gp.he(32276))
			{
				ewngt = 256;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.AES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
				hzzee = 32;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32270) || p0 == global::gp.he(32367))
			{
				ewngt = 192;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.AES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
				hzzee = 24;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32257) || p0 == global::gp.he(32354))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.AES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
				hzzee = 16;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32323))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.RC4;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour;
				hzzee = 16;
				fqhok = 1;
			}
			else if (p0 == global::gp.he(32373))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.RC4;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour;
				// Marks this name for the 1536-byte keystream skip in vmioh.
				bwcca = mjhrj.dxqei;
				hzzee = 16;
				fqhok = 1;
			}
			else if (p0 == global::gp.he(32328))
			{
				ewngt = 256;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.RC4;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour;
				bwcca = mjhrj.dxqei;
				hzzee = 32;
				fqhok = 1;
			}
			else if (p0 == global::gp.he(32347) || p0 == global::gp.he(32680))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.Blowfish;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Blowfish;
				hzzee = 16;
				fqhok = (ccuoy = 8);
			}
			else if (p0 == global::gp.he(32701) || p0 == global::gp.he(32652) || p0 == global::gp.he(32711))
			{
				ewngt = 256;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.Twofish;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
				hzzee = 32;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32643) || p0 == global::gp.he(32658))
			{
				ewngt = 192;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.Twofish;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
				hzzee = 24;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32737) || p0 == global::gp.he(32752))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.Twofish;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish;
				hzzee = 16;
				fqhok = (ccuoy = 16);
			}
			else if (p0 == global::gp.he(32731))
			{
				ewngt = 128;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.AES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
				hzzee = 16;
				fqhok = 16;
				// ccuoy is 12 while fqhok stays 16. This return skips the suffix check below, so
				// qgbgi is never set in these branches.
				ccuoy = 12;
				bwcca = mjhrj.xcczq;
				return;
			}
			else if (p0 == global::gp.he(32546))
			{
				ewngt = 256;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.AES;
				flswe = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES;
				hzzee = 32;
				fqhok = 16;
				ccuoy = 12;
				bwcca = mjhrj.xcczq;
				return;
			}
			else if (p0 == global::gp.he(32521))
			{
				ewngt = 256;
				fsvwy = Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305;
				// No symmetric algorithm id applies here, so -1 is stored. Because it is not AES,
				// axtja and jbson fall through to lfrzd and wdhnh.
				flswe = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)(-1);
				// hzzee is 64 here, twice the 32 of the other 256-bit branches.
				hzzee = 64;
				fqhok = 1;
				ccuoy = 0;
				bwcca = mjhrj.xcczq;
				return;
			}
			else
			{
				return;
			}
			// Only names that fall out of the if/else chain reach this line; a fixed suffix
			// selects zautm with ECB.
			if (p0.EndsWith(global::gp.he(32623)))
			{
				bwcca = mjhrj.zautm;
				qgbgi = CipherMode.ECB;
				return;
			}
			if (flswe == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour)
			{
				qgbgi = CipherMode.ECB;
			}
			else
			{
				qgbgi = CipherMode.CBC;
			}
		}

        /// <summary>
        /// The MAC built by p1.dkmsy needs p1.sticd to be set first.
        /// </summary>
        internal dtmgz axtja(dtmgz p0, gzrcv p1, bool p2)
		{
			if (bwcca == mjhrj.xcczq)
			{
				if (flswe == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES)
				{
					// AES passes zimbq, fqhok (16) and the constant 16 to lfrzj.tgmmi, and the
					// result goes to mxbfx with vpwmv.
					rletj rletj = lfrzj.tgmmi(zimbq, fqhok, 16);
					return new mxbfx(p0, rletj, vpwmv, p2);
				}
				return new lfrzd(p0, zimbq, p2);
			}
			// pkxzt selects ynmra over huhog; only huhog also receives qgbgi.
			if (p1.pkxzt)
			{
				return new ynmra(p0, p1.dkmsy(), vmioh(), p2);
			}
			return new huhog(p0, p1.dkmsy(), vmioh(), qgbgi, p2);
		}

        /// <summary>
        /// Mirrors axtja branch for branch with the other set of handler types, taking an int?
        /// instead of a bool.
        /// </summary>
        internal dtmgz jbson(dtmgz p0, gzrcv p1, int? p2)
		{
			if (bwcca == mjhrj.xcczq)
			{
				if (flswe == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES)
				{
					poick poick = lfrzj.gtlae(zimbq, fqhok, 16);
					return new akbgp(p0, poick, vpwmv, p2);
				}
				return new wdhnh(p0, zimbq, p2);
			}
			if (p1.pkxzt)
			{
				return new ddbqd(p0, p1.dkmsy(), vmioh(), p2);
			}
			return new jwqic(p0, p1.dkmsy(), vmioh(), qgbgi, p2);
		}

        /// <summary>
        /// The fields start at nbbmi, which plain block and ArcFour names keep; dxqei and xcczq are
        /// set per branch, and zautm only by the suffix check.
        /// </summary>
        private enum mjhrj
        {
            nbbmi = 0,
            dxqei = 1,
            zautm = 2,
            xcczq = 3
        }
    }
}
