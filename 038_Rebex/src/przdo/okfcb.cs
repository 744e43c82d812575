/*
 * Abstract base for an entry that holds a symmetric key locked for one recipient. Derived classes
 * supply the lock algorithm, the encrypted bytes, the recipient's certificate chain, decryption
 * and cloning. The base class stores the symmetric key assigned to the entry, and overrides extend
 * that assignment, as nmmvj does to encrypt the key.
 */
using System.Security.Cryptography;
using Rebex;
using CertificateChain = Rebex.Security.Certificates.CertificateChain;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;
using CryptographicException = System.Security.Cryptography.CryptographicException;

namespace przdo
{
	/// <summary>
	/// Base class of symmetric keys encrypted for a recipient.
	/// </summary>
	public abstract class okfcb
	{
		private jpfiv assignedKey;

		public abstract ovqij feclg
		{
			get;
		}

		public abstract ltose loycs
		{
			get;
		}

		public abstract byte[] qecoi
		{
			get;
		}

		public abstract vvfjp fpcfc
		{
			get;
		}

		public abstract CertificateChain odheh
		{
			get;
		}

		internal abstract void ggluh(nlulb array, ICertificateFinder elementType);

		internal abstract byte[] ptxxm(bool clearAny);

		internal abstract bool yhygd(bool clearAny);

		internal abstract bool wvbur
		{
			get;
		}

		internal abstract bool yfyku();

		internal abstract int mxzig
		{
			get;
		}

		internal abstract okfcb agjed();

		public virtual uqxql tweoc()
		{
			return null;
		}

		internal jpfiv aerfd
		{
			get { return assignedKey; }
		}

		/// <summary>
		/// A null value is ignored. A second non-null assignment throws, so the key can be set only
		/// once. Overrides call this first.
		/// </summary>
		internal virtual void mosnk(jpfiv _value)
		{
			if (_value == null)
				return;

			if (assignedKey != null)
				throw new CryptographicException(bg.ck(57200));

			assignedKey = _value;
		}

		protected okfcb()
		{
		}
	}
}
