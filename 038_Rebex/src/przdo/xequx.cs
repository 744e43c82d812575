/*
 * Parses a signed block from raw bytes into signed data, a signature algorithm and a signature,
 * then decodes the signed data's bytes as a bsodn key structure. zjtme verifies the signature over
 * those bytes with the embedded key, and also requires the key's identifier string to match.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;


namespace przdo
{
	public class xequx : xhzls
	{
		mklxp signedData;
		ltose signatureAlgorithm;
		zvujo signature;
		bsodn keyInfo;


		public xequx(byte[] keyData)
		{
			fcgca.bktbh( this, keyData );
		}

		/// <summary>
		/// A failed signature check returns false before the identifiers are compared; that
		/// comparison is ordinal string equality, so case must match.
		/// </summary>
		public bool zjtme(string identifier)
		{
			using( var verifier = new ltfaq() )
			{
				verifier.agwce( keyInfo.cqunu );

				var parameters = new SignatureParameters();
				parameters.HashAlgorithm = this.signatureAlgorithm.qltju( true );

				byte[] msgHash = this.signedData.jkawh;
				if( !verifier.ucjzr( msgHash, this.signature.qgelj, parameters ) )
					return false;
			}

			if( this.keyInfo.kklxs != identifier )
				return false;

			return true;
		}

		public ltojo otumh { get { return this.keyInfo.cqunu; } }

		void xhzls.egoam(ydwri tag, bool constructed, int size)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0: signedData = new mklxp(); return signedData;
				case 1: signatureAlgorithm = new ltose(); return signatureAlgorithm;
				case 2: signature = new zvujo(); return signature;
			}
			return null;
		}


		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			if( signedData == null ) throw new CryptographicException( "Unexpected data found in RSA Signature data." );
			if( signatureAlgorithm == null ) throw new CryptographicException( "Signature algorithm not found in RSA Signature data." );
			if( signature == null ) throw new CryptographicException( "Public key data not found in RSA Signature data." );

			// keyInfo is only created here, so zjtme and otumh depend on the constructor's parse
			// having completed.
			keyInfo = new bsodn();
			fcgca.bktbh( keyInfo, signedData.jkawh );
		}

		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(this.signedData, this.signatureAlgorithm, this.signature);
		}
	}
}
