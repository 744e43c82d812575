/*
 * Holds a signed response: the encoded to-be-signed data, the signature algorithm, the signature
 * bytes and an optional certificate collection. Building one encodes an hcmts and signs those
 * exact bytes. Parsing fills each child through lviev, then wpcdq decodes the hcmts back out of
 * the stored bytes. nwmyi checks the signature over the stored bytes, and bdboc writes the parts
 * in the order they are read.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Security.Cryptography;

namespace brjca
{
	internal class awsyc : ykcyj {
		private rcixj tbsResponseData;

		private hcmts responseData;

		private oewvo signatureAlgorithm;

		private sicjm signature;

		private ufzih certificates;

		public static readonly bdbty ikhyl = (bdbty)ay.bs(3725);

		public hcmts srdil => responseData;

		public oewvo xciaw => signatureAlgorithm;

		public ufzih alxcc => certificates;

		internal awsyc()
		{
		}

		public awsyc(gxgch signer, amvii responder, DateTime producedAt, litrb responses, params uvjwj[] extensions)
		{
			responseData = new hcmts(responder, producedAt, responses, extensions);
			// The signature is computed over the same byte array kept in tbsResponseData. That way
			// nwmyi verifies exactly what was signed, not a re-encoding.
			byte[] array = jneay.fmqju(responseData);
			tbsResponseData = new rcixj(array);
			signatureAlgorithm = signer.wkytf;
			byte[] buffer = signer.accfh(array);
			signature = new sicjm(buffer, 0);
		}

		public bool nwmyi(udsdv verifier)
		{
			if (verifier == null)
			{
				throw new ArgumentNullException(ay.bs(6663));
			}
			nriht parameters = new nriht();
			// The hash algorithm comes from the stored signature algorithm, and the result is
			// whatever verifier.wpojf returns.
			parameters.dlnrf = signatureAlgorithm.qylfq(true);
			parameters.glyds = SignatureFormat.Pkcs;
			return verifier.wpojf(tbsResponseData.wcsgp, signature.odpvo, parameters);
		}

		public void vvbxy(igzvh type, bool constructed, int tag)
		{
			gsqzx.ichua(igzvh.ihglb, type, constructed);
		}

		public ykcyj lviev(igzvh type, bool constructed, int tag)
		{
			switch (tag)
			{
			// Cases 0 to 2 fill the three required parts. 65536 is the certificate collection,
			// read through a svykz wrapper numbered 0, the same form bdboc writes.
			case 0:
				tbsResponseData = new rcixj();
				return tbsResponseData;
			case 1:
				signatureAlgorithm = new oewvo();
				return signatureAlgorithm;
			case 2:
				signature = new sicjm();
				return signature;
			case 65536:
				certificates = new ufzih(false);
				return new svykz(certificates, 0);
			default:
				return null;
			}
		}

		public void wpcdq()
		{
			if (tbsResponseData == null)
			{
				throw new CryptographicException(ay.bs(3335));
			}
			if (signatureAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(3410));
			}
			if (signature == null)
			{
				throw new CryptographicException(ay.bs(3751));
			}
			// responseData is rebuilt from the raw stored bytes, so on a parsed instance srdil
			// stays null until this runs.
			responseData = new hcmts();
			gsqzx.swlag(responseData, tbsResponseData.wcsgp);
			if (certificates != null)
			{
				certificates.dasry();
			}
		}

		public void rseth(byte[] data, int offset, int count)
		{
		}

		public void bdboc(jneay writer)
		{
			// An empty collection is treated like no collection, so the wrapper is left out.
			if (certificates == null || certificates.Count == 0)
			{
				writer.onezx(tbsResponseData, signatureAlgorithm, signature);
				return;
			}
			writer.onezx(tbsResponseData, signatureAlgorithm, signature, new svykz(certificates, 0));
		}
	}
}
