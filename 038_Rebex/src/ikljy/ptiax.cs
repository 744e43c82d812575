/*
 * Wraps signed content: the exact encoded bytes of a cqkuy, the signature algorithm, the signature
 * value and optional certificates. The signing constructor encodes the content once, keeps those
 * bytes and signs them. After parsing, leybm rebuilds the cqkuy from the stored bytes, and sjohj
 * checks the signature over those same bytes, so verification does not depend on re-encoding.
 */
using System;

namespace ikljy
{
	internal class ptiax : nsmvg
	{
		private wuxej encodedData;

		private cqkuy responseData;

		private zrdbx signatureAlgorithm;

		private xlxox signature;

		private oqosd certificates;

		public cqkuy uzfgq
		{
			get
			{
				return this.responseData;
			}
		}

		public zrdbx hbzvq
		{
			get
			{
				return this.signatureAlgorithm;
			}
		}

		public oqosd srjwp
		{
			get
			{
				return this.certificates;
			}
		}

		internal ptiax()
		{
		}

		public ptiax(tjlje signer, waldk responder, DateTime producedTime, editc singleResponses, params yvjjj[] extensionItems)
		{
			responseData = new cqkuy(responder, producedTime, singleResponses, extensionItems);
			byte[] encoded = sfven.rfmea(responseData);
			encodedData = new wuxej(encoded);
			signatureAlgorithm = signer.ikdqq;
			byte[] signatureValue = signer.svdpc(encoded);
			signature = new xlxox(signatureValue, 0);
		}

		public bool sjohj(sjqwy certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(bc.cg(5779));
			}
			aqzcd options = new aqzcd();
			options.kwrtq = signatureAlgorithm.trhhy(true);
			options.mojjx = Rebex.Security.Cryptography.SignatureFormat.Pkcs;
			return certificate.erxvu(this.encodedData.klmmx, this.signature.mmoso, options);
		}

		public void sqkdt(vzntz type, bool constructed, int tag)
		{
			taujo.aerqn(vzntz.iuxbd, type, constructed);
		}

		public nsmvg fucwr(vzntz type, bool constructed, int tag)
		{
			// Tags 0 to 2 are the content, algorithm and signature; 65536 is the optional
			// certificate list, returned wrapped in hlxej with tag 0.
			switch (tag)
			{
			case 0:
				this.encodedData = new wuxej();
				return this.encodedData;
			case 1:
				this.signatureAlgorithm = new zrdbx();
				return this.signatureAlgorithm;
			case 2:
				this.signature = new xlxox();
				return this.signature;
			case 65536:
				certificates = new oqosd(false);
				return new hlxej(this.certificates, 0);
			default:
				return null;
			}
		}

		public void leybm()
		{
			if (encodedData == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(586));
			}
			if (signatureAlgorithm == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(639));
			}
			if (signature == null)
			{
				throw new System.Security.Cryptography.CryptographicException(bc.cg(554));
			}
			// The content is parsed only after the three required parts are known to be present,
			// and it is parsed from the stored raw bytes rather than during the outer parse.
			responseData = new cqkuy();
			taujo.kmfhb(responseData, this.encodedData.klmmx);
			if (certificates != null)
			{
				certificates.hcqwr();
			}
		}

		public void yggmw(byte[] buffer, int offset, int count)
		{
		}

		public void qzgmp(sfven writer)
		{
			// The certificate list is written only when present and non-empty; otherwise the
			// three-part form is kept.
			if (certificates != null && this.certificates.Count != 0)
			{
				writer.wtwmt(new nsmvg[]
				{
					encodedData,
					signatureAlgorithm,
					signature,
					new hlxej(this.certificates, 0)
				});
				return;
			}
			writer.wtwmt(new nsmvg[]
			{
				encodedData,
				signatureAlgorithm,
				signature
			});
		}

		public static readonly ykepy bvube = (ykepy)bc.cg(732);
	}
}
