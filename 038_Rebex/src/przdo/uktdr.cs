using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Signing provider with two shared instances that differ only in the default first flag passed
	/// to rdzlg.hdkkk.
	/// </summary>
	internal sealed class uktdr : vvttx
	{
		private readonly bool defaultFlag;

		public static vvttx aqhwi()
		{
			return uktdr.withoutFlagInstance;
		}

		public static vvttx hzeks()
		{
			return uktdr.withFlagInstance;
		}

		private uktdr(bool flag)
		{
			this.defaultFlag = flag;
		}

		public override void mzgqw(vvfjp certificate, bbaen encoding, ihkoy options)
		{
			bool firstFlag = this.defaultFlag;
			bool secondFlag = false;
			bool thirdFlag = false;
			if (options != null)
			{
				// Options can only turn the first flag on, never clear an instance default of
				// true.
				firstFlag |= options.maqiv;
				secondFlag = options.rppyr;
				thirdFlag = options.egzob;
			}
			// Checked after the options are read, so null options still reach this check and fail
			// off Windows.
			if (!oadlc.zsaro || !OperatingSystem.IsWindows())
			{
				throw new CryptographicException("Unsupported.");
			}
			rdzlg.hdkkk(certificate, encoding, firstFlag, secondFlag, thirdFlag);
		}

		public override oclel gyftk(vvfjp signer, IEnumerable<vvfjp> extraCertificates)
		{
			bool isMissing = signer == null;
			if (isMissing)
			{
				throw new ArgumentNullException("signerCert");
			}
			// Only a caller-supplied list is wrapped and disposed here; the list from
			// signer.wgfha() is not disposed by this method.
			nlulb certificates = ((extraCertificates != null) ? new nlulb(extraCertificates) : null);
			try
			{
				return this.ixroa(signer, certificates ?? signer.wgfha());
			}
			finally
			{
				if (certificates != null)
				{
					certificates.Dispose();
				}
			}
		}

		internal override oclel ixroa(vvfjp signer, nlulb certificates)
		{
			bool isMissing = signer == null;
			if (isMissing)
			{
				throw new ArgumentNullException("signerCert");
			}
			this.muilo(signer);
			oclel result = oclel.fczoy(signer, certificates, oclel.pnmgo());
			// The alternative is built only when the first attempt left uihin null, and it
			// replaces the result only if its rhjxh is strictly higher.
			bool tryAlternative = xrpcj.cqzbk && result.uihin == null;
			if (tryAlternative)
			{
				oclel alternative = oclel.fczoy(signer, certificates, vbnqk.pebtf);
				bool isBetter = alternative.rhjxh > result.rhjxh;
				if (isBetter)
				{
					result = alternative;
				}
			}
			this.wrnml(signer, result);
			return result;
		}

		public override zledm xbvzz(oclel recipient, rbgdp decrypter)
		{
			bool isMissing = recipient == null;
			if (isMissing)
			{
				throw new ArgumentNullException("recipient");
			}
			// With no decrypter, hkqkm.fxsut is used and the public key algorithm name stays null.
			hkqkm contentEncryptionAlgorithm;
			string publicKeyAlgorithmName;
			bool hasDecrypter = decrypter != null;
			if (hasDecrypter)
			{
				contentEncryptionAlgorithm = decrypter.tmqkz;
				publicKeyAlgorithmName = decrypter.yiltn;
			}
			else
			{
				contentEncryptionAlgorithm = hkqkm.fxsut;
				publicKeyAlgorithmName = null;
			}
			this.gwrla(recipient);
			zledm result = recipient.dplke(publicKeyAlgorithmName, contentEncryptionAlgorithm, oclel.pnmgo());
			this.ftcmu(recipient, result);
			return result;
		}

		private static readonly vvttx withoutFlagInstance = new uktdr(false);

		private static readonly vvttx withFlagInstance = new uktdr(true);
	}
}
