using ucegz = Rebex.Security.Certificates.CertificateCollection;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using bg = global::bg;

namespace przdo
{
	/// <summary>
	/// Represents a signed certificate structure.
	/// </summary>
	internal class gnqjd : xhzls
	{
		/// <summary>
		/// The encoded certificate info whose raw bytes are what the signature covers.
		/// </summary>
		mklxp signedData;
		jural info;
		ltose algorithm;
		zvujo signature;


		/// <summary>
		/// Returns a Asn1.CertificateInfo object.
		/// </summary>
		public jural prshf => info;

		public ltose vcphw => algorithm;

		public ucegz lcmvh { get; private set; } = null;

		/// <summary>
		/// Creates an empty instance of Certificate
		/// </summary>
		/// <remarks>
		/// Does not initialize any public or protected fields -- call Decode() method to initialize them.
		/// </remarks>
		internal gnqjd()
		{
		}

		/// <summary>
		/// Initializes a new instance of Certificate and signs its contents.
		/// </summary>
		public gnqjd(wcoer p0, xdiuk p1, System.DateTime p2, sxrxx p3, params alcji[] p4)
		{
			// The info is encoded once and those same bytes are both stored and signed, so the
			// signature matches what is written.
			info = new jural(p1, p2, p3, p4);
			var dt = qiytt.dznqq(info);
			signedData = new mklxp(dt);
			algorithm = p0.uuzei;
			var dts = p0.kneuw(dt);
			// Signature bytes are wrapped with zero unused bits.
			signature = new zvujo(dts, 0);
		}

		/// <summary>
		/// Verify the certificate signature against the provided signature key.
		/// </summary>
		/// <param name="p0">CA that will perform certificate signature verification</param>
		/// <returns>true if the signature is valid, false otherwise</returns>
		/// <exception cref="global::System.ArgumentNullException">
		/// <paramref name="p0" /> is <see langword="null" />.
		/// </exception>
		public bool cyiht(vvfjp p0)
		{
            if (p0 == null)
                throw new System.ArgumentNullException(bg.ck(31127));

			// Verification uses the raw bytes read during decoding, not a re-encoding of the
			// parsed info.
			return p0.snsho(signedData.jkawh, signature.qgelj, new inpam { dogbm = algorithm.qltju(true), fwbmw = SignatureFormat.Pkcs });
		}

		public void egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		public xhzls rledk(ydwri tag, bool isConstructed, int index)
		{
			switch (index)
			{
				// Child positions 0 to 2 are the signed data, algorithm and signature; 65536 is
				// the optional explicitly tagged block with tag 0.
				case 0: return (signedData = new mklxp());
				case 1: return (algorithm = new ltose());
				case 2: return (signature = new zvujo());
				case 65536: return new wvjhr(lcmvh = new ucegz(false), 0);
				default: return null;
			}
		}

		public void qqtyr()
		{
			if (signedData == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(27838));
			else if (algorithm == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(27979));

			if (signature == null)
				throw new System.Security.Cryptography.CryptographicException(bg.ck(27934));

			// Info is rebuilt from the signed bytes only after all three required parts are known
			// to be present.
			info = new jural();
			fcgca.bktbh(info, signedData.jkawh);

			if (lcmvh != null)
				lcmvh.chehy();
		}

		public void vszwr(byte[] buffer, int offset, int count)
		{
		}

		public void xshbp(qiytt writer)
		{
			// The optional tagged block is written only when it has entries, so an empty one
			// leaves no trace in the output.
			if (lcmvh == null || lcmvh.Count == 0)
				writer.upmga(new xhzls[] { signedData, algorithm, signature });
			else
				writer.upmga(new xhzls[] { signedData, algorithm, signature, new wvjhr(lcmvh, 0) });
		}

		public static readonly dyuiq uembx = (dyuiq)bg.ck(27940);
	}
}
