/*
 * Describes a MAC algorithm chosen by name and builds its keyed hash. axmgt maps a name to a gzrcv
 * holding the hash id, the full hash length, the output length and the pkxzt flag, or returns
 * null. The caller must set sticd before dkmsy, which keys a new hash with it on every call. When
 * the output length is shorter than the hash, for example 12 of 20 SHA1 bytes, the hash is wrapped
 * so that it truncates.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace przdo
{
    internal class gzrcv
    {
        private string tguxa = string.Empty;

        private HashingAlgorithmId dixxn;

        private SshMacAlgorithm efslo;

        private int pvhdx;

        private int mfyfy;

        private bool jgjkt;

        private byte[] ghhuf;

        public static gzrcv axmgt(string p0)
		{
			if (p0 == null)
			{
				return null;
			}
			// The length is checked first and then, for lengths 13 and 29, the character at index
			// 10; both lengths exceed 10, so the index is in range. An exact string match is still
			// needed in every case.
			switch (p0.Length)
			{
			case 8:
				if (p0 == global::gp.he(32429))
				{
					return new gzrcv(p0, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16, false);
				}
				break;
			case 9:
				if (p0 == global::gp.he(32442))
				{
					return new gzrcv(p0, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20, false);
				}
				break;
			case 11:
				if (p0 == global::gp.he(32422))
				{
					return new gzrcv(p0, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12, false);
				}
				break;
			case 12:
				if (p0 == global::gp.he(32396))
				{
					return new gzrcv(p0, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12, false);
				}
				break;
			case 13:
				switch (p0[10])
				{
				case '2':
					if (p0 == global::gp.he(32385))
					{
						return new gzrcv(p0, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, false);
					}
					break;
				case '5':
					if (p0 == global::gp.he(32407))
					{
						return new gzrcv(p0, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, false);
					}
					break;
				}
				break;
			case 29:
				switch (p0[10])
				{
				case '2':
					if (p0 == global::gp.he(32485))
					{
						return new gzrcv(p0, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, true);
					}
					break;
				case '5':
					if (p0 == global::gp.he(32459))
					{
						return new gzrcv(p0, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, true);
					}
					break;
				}
				break;
			}
			// Null and unmatched names both return null rather than throwing.
			return null;
		}

        public string npewm
		{
			get
			{
				return tguxa;
			}
			private set
			{
				tguxa = value;
			}
		}

        public HashingAlgorithmId dkild
		{
			get
			{
				return dixxn;
			}
			private set
			{
				dixxn = value;
			}
		}

        public SshMacAlgorithm mcmvs
		{
			get
			{
				return efslo;
			}
			private set
			{
				efslo = value;
			}
		}

        public int jobjp
		{
			get
			{
				return pvhdx;
			}
			private set
			{
				pvhdx = value;
			}
		}

        public int qnkmm
		{
			get
			{
				return mfyfy;
			}
			private set
			{
				mfyfy = value;
			}
		}

        public bool pkxzt
		{
			get
			{
				return jgjkt;
			}
			private set
			{
				jgjkt = value;
			}
		}

        public byte[] sticd
		{
			get
			{
				return ghhuf;
			}
			set
			{
				ghhuf = value;
			}
		}

        public gzrcv(string p0, HashingAlgorithmId p1, SshMacAlgorithm p2, int p3, int p4, bool p5)
		{
			npewm = p0;
			dkild = p1;
			mcmvs = p2;
			jobjp = p3;
			qnkmm = p4;
			pkxzt = p5;
		}

        public lhecm dkmsy()
		{
			kudfu kudfu = new kudfu(dkild);
			kudfu.paeqs = klfpq.pceaf;
			kudfu.bivhf(sticd);
			lhecm lhecm = kudfu.eqnbb();
			// Example: SHA1 with 20 and 12 gets a keggh that returns the first 12 bytes and
			// reports 96 bits; equal lengths return the hash unwrapped.
			if (jobjp != qnkmm)
			{
				return new keggh(lhecm, qnkmm);
			}
			return lhecm;
		}

        /// <summary>
        /// Forwards input and reset to the inner hash and changes only the reported size and the
        /// final output.
        /// </summary>
        private class keggh : lhecm, IDisposable
		{
			private readonly lhecm cjvnz;

			private readonly int oljpi;

			int lhecm.HashSize
			{
				get
				{
					return oljpi * 8;
				}
			}

			public keggh(lhecm p0, int p1)
			{
				cjvnz = p0;
				oljpi = p1;
			}

			void lhecm.cltej(byte[] p0, int p1, int p2)
			{
				cjvnz.cltej(p0, p1, p2);
			}

			/// <summary>
			/// The inner result must hold at least oljpi bytes, or Array.Copy throws.
			/// </summary>
			byte[] lhecm.vgfke()
			{
				byte[] array = cjvnz.vgfke();
				byte[] array2 = new byte[oljpi];
				Array.Copy(array, 0, array2, 0, oljpi);
				return array2;
			}

			void lhecm.gimdd()
			{
				cjvnz.gimdd();
			}

			void IDisposable.Dispose()
			{
				((IDisposable)cjvnz).Dispose();
			}
		}
    }
}
