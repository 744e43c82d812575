/*
 * Subclass of jjhbb that adds an algorithm id and stores the supplied uhxue<nclcf> in the
 * inherited dtyes field.
 */
using Rebex.Security.Cryptography;
using System;

namespace tvxml;

internal class djnwx : jjhbb
{
	private readonly AsymmetricKeyAlgorithmId algorithmId;

	public AsymmetricKeyAlgorithmId AlgorithmId => algorithmId;

	public djnwx(AsymmetricKeyAlgorithmId algorithmId, uhxue<nclcf> beforeRenegotiatedSelfCertificateChanged, mepqk<byte> publicKey)
		: base(publicKey)
	{
		this.algorithmId = algorithmId;
		dtyes = beforeRenegotiatedSelfCertificateChanged;
	}

	/// <summary>
	/// Builds a replacement instance that keeps this instance's algorithm id and dtyes but uses the
	/// new key. It throws ArgumentException when newPublicKey.nknkp is true.
	/// </summary>
	public override jjhbb byadl(mepqk<byte> newPublicKey, cglzb wrapperFactory, slhje encryptionService)
	{
		if (newPublicKey.nknkp)
		{
			throw new ArgumentException("Invalid newPublicKey", "newPublicKey");
		}
		return new djnwx(algorithmId, dtyes, newPublicKey);
	}
}
