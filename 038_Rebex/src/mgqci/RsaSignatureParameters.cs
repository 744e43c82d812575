using global::System;
using global::System.Security.Cryptography;
using global::System.Security.Cryptography.X509Certificates;

namespace mgqci;

/// <summary>
/// <a name="T_RsaSignature"></a>cryptographic parameters of an RSA signature
/// </summary>
internal class RsaSignatureParameters : gifnp
{
	private dttvl algorithmIdentifier;

	private tukuk digest;

	/// <summary>
	/// Initializes a new empty instance of the <see cref="RsaSignatureParameters" /> class.
	/// </summary>
	public RsaSignatureParameters()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="RsaSignatureParameters" /> class.
	/// </summary>
	/// <param name="algorithm">The algorithm.</param>
	/// <param name="digest">The digest.</param>
	public RsaSignatureParameters(vjfrq algorithm, byte[] digest)
	{
		// The algorithm identifier is built with a fresh parameters object from zecff.
		algorithmIdentifier = new dttvl(algorithm, new zecff().bpkuf());
		this.digest = new tukuk(digest, false);
	}

	/// <summary>
	/// Gets the digest algorithm.
	/// </summary>
	public vjfrq DigestAlgorithm => algorithmIdentifier.axymf;

	/// <summary>
	/// Gets the actual digest.
	/// </summary>
	public byte[] Digest => digest.gbluq;

	void gifnp.aetci(ajqdk actualType, bool constructed, int index)
	{
		sxpjq.hubbn(ajqdk.qtloy, actualType, constructed);
	}

	gifnp gifnp.qqbti(ajqdk actualType, bool constructed, int index)
	{
		// Index 0 is the algorithm identifier and 1 the digest, in that order; extra elements
		// return null.
		switch (index)
		{
		case 0:
			algorithmIdentifier = new dttvl();
			return algorithmIdentifier;
		case 1:
			digest = new tukuk();
			return digest;
		default:
			return null;
		}
	}

	void gifnp.ydetz(byte[] buffer, int offset, int count)
	{
	}

	/// <exception cref="T:System.Security.Cryptography.CryptographicException">pki is not set</exception>
	/// <exception cref="T:System.Security.Cryptography.CryptographicException">digest is not set</exception>
	void gifnp.dngqb()
	{
		// Both parts must have been decoded; this acts as a plain if, throwing on the first
		// missing part.
		while (algorithmIdentifier == null)
		{
			throw new CryptographicException(ay.bs(719));
		}
		while (digest == null)
		{
			throw new CryptographicException(ay.bs(661));
		}
	}

	/// <summary>
	/// Exports this instance to a sequence.
	/// </summary>
	/// <param name="sequence">The sequence.</param>
	public void kolbc(okktv sequence)
	{
		// Written in the same order that decoding expects.
		sequence.hujgc(new gifnp[2] { algorithmIdentifier, digest });
	}
}
