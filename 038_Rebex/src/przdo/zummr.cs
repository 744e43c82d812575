/*
 * Abstract base for wrappers around a platform AsymmetricAlgorithm. It holds the key and whether
 * the wrapper owns it. Its defaults report no support or throw CryptographicException, and
 * subclasses override them per key type. zmxyg asks the rgbla, pjqgr and uaykc factories in that
 * order, and crqzz turns a null result into an exception. Windows-only helpers describe an
 * existing CSP key container or import a private key into a new one.
 */
namespace przdo;

using System;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using CryptographicException = System.Security.Cryptography.CryptographicException;

internal abstract class zummr : glcld, ehhym, srfxg, ydybv, khwqg
{
	/// <summary>
	/// The wrapped key, shared with subclasses. Disposed here only when ownsKey is set.
	/// </summary>
	protected readonly AsymmetricAlgorithm gvtmm;

	private readonly bool ownsKey;

	/// <summary>
	/// Set only by qjcge and never cleared in this class, so disabling export is one-way.
	/// </summary>
	private bool exportDisabled;

	public abstract AsymmetricKeyAlgorithmId tdogy
	{
		get;
	}

	public abstract string plgvy
	{
		get;
	}

	public int KeySize
	{
		get
		{
			return gvtmm.KeySize;
		}
	}

	protected zummr(AsymmetricAlgorithm key, bool ownKey)
	{
		gvtmm = key;
		ownsKey = ownKey;
	}

	/// <summary>
	/// The first non-null result wins, so a key matched by an earlier factory never reaches later
	/// ones. Null means no factory recognised the key.
	/// </summary>
	public static zummr zmxyg(AsymmetricAlgorithm key, bool ownKey)
	{
		zummr result = rgbla.zyepm(key, ownKey);
		if (result != null)
		{
			return result;
		}
		result = pjqgr.pxhzb(key, ownKey);
		if (result != null)
		{
			return result;
		}
		result = uaykc.sabzw(key, ownKey);
		if (result != null)
		{
			return result;
		}
		return null;
	}

	public static zummr crqzz(AsymmetricAlgorithm key, bool ownKey)
	{
		zummr result = zmxyg(key, ownKey);
		if (result == null)
		{
			throw new CryptographicException(bg.ck(8710));
		}
		return result;
	}

	public override bool crzzt(RsaEncryptionParameters hashAlgorithm)
	{
		return false;
	}

	public virtual byte[] svxef(byte[] data, RsaEncryptionParameters padding)
	{
		throw new CryptographicException(bg.ck(1292));
	}

	public override byte[] hlykq(byte[] data, RsaEncryptionParameters padding)
	{
		throw new CryptographicException(bg.ck(1500));
	}

	public override bool czgvy(rsjjs signatureHashAlgorithm)
	{
		return false;
	}

	public override byte[] lmrji(byte[] hash, rsjjs signatureHashAlgorithm)
	{
		throw new CryptographicException(bg.ck(60633));
	}

	public virtual bool fhldt(byte[] hash, byte[] signature, rsjjs signatureHashAlgorithm)
	{
		throw new CryptographicException(bg.ck(60650));
	}

	/// <summary>
	/// Disposes the key only when this wrapper owns it and disposal is explicit; the finalizer path
	/// leaves the key alone.
	/// </summary>
	protected override void xyewc(bool disposing)
	{
		if (ownsKey && disposing)
		{
			gvtmm.Dispose();
		}
	}

	public virtual ltojo ngtvv()
	{
		throw new CryptographicException(bg.ck(7732));
	}

	internal void qjcge()
	{
		exportDisabled = true;
	}

	/// <summary>
	/// Subclasses call this before exporting private parameters, so export fails once qjcge has
	/// run.
	/// </summary>
	protected void efucy()
	{
		if (exportDisabled)
		{
			throw new CryptographicException(bg.ck(60582));
		}
	}

	public override bbaen uqanr(bool includePrivate)
	{
		throw new CryptographicException(bg.ck(7732));
	}

	public override CspParameters frxus()
	{
		return null;
	}

	/// <summary>
	/// Returns null when there is no container or it has no name. UseExistingKey makes the
	/// parameters refer to the existing container, and the machine-store flag is copied over.
	/// </summary>
	[SupportedOSPlatform("windows")]
	protected static CspParameters tqnvk(CspKeyContainerInfo containerInfo)
	{
		if (containerInfo == null)
		{
			return null;
		}
		if (containerInfo.KeyContainerName == null)
		{
			return null;
		}
		CspParameters cspParameters = new CspParameters
		{
			ProviderName = containerInfo.ProviderName,
			ProviderType = containerInfo.ProviderType,
			KeyContainerName = containerInfo.KeyContainerName,
			KeyNumber = (int)containerInfo.KeyNumber,
			Flags = CspProviderFlags.UseExistingKey
		};
		if (containerInfo.MachineKeyStore)
		{
			cspParameters.Flags |= CspProviderFlags.UseMachineKeyStore;
		}
		return cspParameters;
	}

	/// <summary>
	/// Imports the private key into a container named by name, using the machine store when persist
	/// is true. It returns the tqnvk description of the new container, or throws for key types
	/// other than RSA and DSA.
	/// </summary>
	[SupportedOSPlatform("windows")]
	public static CspParameters riotd(bbaen privateKey, string name, bool persist)
	{
		CspParameters cspParameters = new CspParameters();
		cspParameters.KeyContainerName = name;
		cspParameters.Flags = persist ? CspProviderFlags.UseMachineKeyStore : CspProviderFlags.NoFlags;
		AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = privateKey.dpbbv.ejffg();
		switch (asymmetricKeyAlgorithmId)
		{
		case AsymmetricKeyAlgorithmId.RSA:
		{
			RSAParameters parameters = privateKey.ocduh();
			using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider(cspParameters))
			{
				// When zzkvt is false, persistence is switched on before import. When it is true,
				// the key is imported ephemerally and persistence is switched on afterwards.
				if (!xrpcj.zzkvt)
				{
					provider.PersistKeyInCsp = true;
					provider.ImportParameters(parameters);
				}
				else
				{
					provider.PersistKeyInCsp = false;
					provider.ImportParameters(parameters);
					provider.PersistKeyInCsp = true;
				}
				return tqnvk(provider.CspKeyContainerInfo);
			}
		}
		case AsymmetricKeyAlgorithmId.DSA:
		{
			// Only when zzkvt is false is the DSA container given an explicit key number, provider
			// type and provider name.
			if (!xrpcj.zzkvt)
			{
				cspParameters.KeyNumber = 2;
				cspParameters.ProviderType = 13;
				cspParameters.ProviderName = bg.ck(173);
			}
			DSAParameters dsaParameters = privateKey.zztey();
			using (DSACryptoServiceProvider provider = new DSACryptoServiceProvider(cspParameters))
			{
				if (!xrpcj.zzkvt)
				{
					provider.PersistKeyInCsp = true;
					provider.ImportParameters(dsaParameters);
				}
				else
				{
					provider.PersistKeyInCsp = false;
					provider.ImportParameters(dsaParameters);
					provider.PersistKeyInCsp = true;
					// Calls a non-public instance method, looked up by name through reflection,
					// with the provider and EventArgs.Empty as arguments.
					provider.GetType().InvokeMember(bg.ck(60737), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, provider, new object[2] { provider, EventArgs.Empty });
				}
				return tqnvk(provider.CspKeyContainerInfo);
			}
		}
		default:
			throw new CryptographicException(bg.ck(60784));
		}
	}
}
