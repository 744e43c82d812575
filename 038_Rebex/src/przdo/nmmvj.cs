using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using CryptographicException = System.Security.Cryptography.CryptographicException;
using SubjectIdentifierType = Rebex.Security.Cryptography.Pkcs.SubjectIdentifierType;
using ICertificateFinder = Rebex.Security.Cryptography.Pkcs.ICertificateFinder;
using KeyUses = Rebex.Security.Certificates.KeyUses;

namespace przdo
{
	/// <summary>
	/// Represents a symmetric key encrypted with a recipient's RSA key.
	/// </summary>
	public class nmmvj : okfcb, xhzls
	{
		private henaf version;
		private ovqij keyEncryptionOid;
		private ltose keyEncryptionAlgorithm;
		private ltose keyEncryptionAlgorithmCopy;
		private iwlcz encryptedKey;
		private byte[] keyValue;

		private CertificateChain keyInfo;
		/// <summary>
		/// Initializes a new instance of this class that contains no symmetric key data.
		/// </summary>
		internal nmmvj()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="nmmvj" /> class for the given recipient key.
		/// </summary>
		/// <param name="key">The recipient key.</param>
		public nmmvj(vvfjp key) : this(key, null, SubjectIdentifierType.IssuerAndSerialNumber)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="nmmvj" /> class for the given recipient key.
		/// </summary>
		/// <param name="key">The recipient key.</param>
		/// <param name="desiredAlgorithm">The key encryption algorithm this key is meant for.</param>
		public nmmvj(vvfjp key, SubjectIdentifierType desiredAlgorithm) : this(key, null, desiredAlgorithm)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="nmmvj" /> class for the given recipient key.
		/// </summary>
		/// <param name="key">The recipient key.</param>
		/// <param name="desiredParameters">Additional key encryption options.</param>
		public nmmvj(vvfjp key, uqxql desiredParameters) : this(key, desiredParameters, SubjectIdentifierType.IssuerAndSerialNumber)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="nmmvj" /> class for the given recipient key.
		/// </summary>
		/// <param name="key">The recipient key.</param>
		/// <param name="desiredParameters">Additional key encryption options.</param>
		/// <param name="desiredAlgorithm">The key encryption algorithm this key is meant for.</param>
		public nmmvj(vvfjp key, uqxql desiredParameters, SubjectIdentifierType desiredAlgorithm)
		{
			if (key == null)
				throw new ArgumentNullException(bg.ck(57103));

			int versionNumber;
			// Version 0 goes with kexfn and version 2 with vnrcj; rledk later reads the fields by
			// position according to this number.
			switch (desiredAlgorithm)
			{
				case SubjectIdentifierType.IssuerAndSerialNumber:
					versionNumber = 0;
					break;
				case SubjectIdentifierType.SubjectKeyIdentifier:
					versionNumber = 2;
					break;
				default:
					throw new ArgumentException(bg.ck(57120), bg.ck(57285));
			}

			if (key.voalp != KeyAlgorithm.RSA)
				throw new CryptographicException(bg.ck(57341));

			int keySize = key.gbeoe();
			RsaEncryptionParameters paramsOnly;
			// Fills in default padding for the key size when none is given; only the two padding
			// kinds below are supported.
			uqxql.dymex(desiredParameters, AsymmetricKeyAlgorithmId.RSA, keySize, null, out paramsOnly);

			switch (paramsOnly.Padding)
			{
				case upfup.zlhdd:
					this.keyEncryptionAlgorithm = new ltose(new dyuiq(bg.ck(6503)), new phgfl().nrozr());
					break;
				case upfup.aaxnz:
					znjgx value = new znjgx(paramsOnly);
					this.keyEncryptionAlgorithm = new ltose((dyuiq)bg.ck(14472), qiytt.dznqq(value));
					break;
				default:
					throw new CryptographicException(bg.ck(2553));
			}

			this.version = new henaf(versionNumber);
			this.keyEncryptionOid = new ovqij(key, desiredAlgorithm);
			this.keyInfo = CertificateEngine.GetCurrentOrDefault().BuildChain(key);
		}

		/// <summary>
		/// The clone shares the field objects but leaves the cached copies empty, so each clone
		/// builds its own cache.
		/// </summary>
		internal override okfcb agjed()
		{
			return new nmmvj()
			{
				version = this.version,
				keyEncryptionOid = this.keyEncryptionOid,
				keyEncryptionAlgorithm = this.keyEncryptionAlgorithm,
				encryptedKey = this.encryptedKey,
				keyInfo = this.keyInfo
			};
		}

		internal override int mxzig
		{
			get { return this.version.xdkqd(); }
		}

		/// <summary>
		/// Gets the <see cref="ovqij" /> instance identifying the
		/// algorithm the symmetric key is to be locked with.
		/// </summary>
		/// <seealso cref="ovqij" />
		/// <value>The key lock algorithm.</value>
		public override ovqij feclg
		{
			get { return this.keyEncryptionOid; }
		}

		/// <summary>
		/// Gets the <see cref="ltose" /> instance identifying the
		/// algorithm of the key-locking key.
		/// </summary>
		/// <seealso cref="ltose" />
		/// <value>The lock key algorithm.</value>
		public override ltose loycs
		{
			get
			{
				if (keyEncryptionAlgorithm == null)
					return null;

				if (keyEncryptionAlgorithmCopy == null)
					keyEncryptionAlgorithmCopy = keyEncryptionAlgorithm.rfohl();

				return this.keyEncryptionAlgorithmCopy;
			}
		}

		/// <summary>
		/// Gets the <see cref="uqxql" /> instance containing parameters that
		/// determine how is the symmetric key padded before encrypting.
		/// </summary>
		/// <seealso cref="uqxql" />
		/// <value>The lock key parameters.</value>
		public override uqxql tweoc()
		{
			if (this.keyEncryptionAlgorithm == null)
				return null;

			return this.keyEncryptionAlgorithm.fvphg();
		}

		/// <summary>
		/// Gets or sets the opaque data representing the whole encrypted key.
		/// </summary>
		/// <value>
		/// A byte array containing the encrypted key.
		/// </value>
		public override byte[] qecoi
		{
			get
			{
				if (encryptedKey == null || encryptedKey.ihtaf == null)
					return null;

				if (this.keyValue == null)
				{
					// The cached copy is cloned once and reused; flqib clears it when the
					// encrypted key is replaced.
					this.keyValue = (byte[])encryptedKey.ihtaf.Clone();
				}

				return this.keyValue;
			}
		}

		internal void flqib(byte[] encrypted)
		{
			this.encryptedKey = new iwlcz(encrypted);
			this.keyValue = null;
		}

		/// <summary>
		/// Gets the <see cref="vvfjp" /> instance containing key lock
		/// parameters.
		/// </summary>
		/// <seealso cref="vvfjp" />
		/// <value>The key lock parameters</value>
		public override vvfjp fpcfc
		{
			get
			{
				if (this.keyInfo == null || this.keyInfo.Count == 0)
				{
					return null;
				}

				return this.keyInfo[0];
			}
		}

		/// <summary>
		/// Gets the <see cref="CertificateChain" /> structure containing information about
		/// a symmetric key lock.
		/// </summary>
		/// <seealso cref="CertificateChain" />
		/// <value>The key lock information.</value>
		public override CertificateChain odheh
		{
			get
			{
				if (this.keyInfo == null || this.keyInfo.Count == 0)
				{
					return null;
				}

				return this.keyInfo;
			}
		}

		internal override void ggluh(nlulb array, ICertificateFinder elementType)
		{
			CertificateChain elem = this.keyEncryptionOid.iqnar(array, elementType);

			if (elem != null)
			{
				this.keyInfo = elem;
			}
		}

		internal override bool wvbur
		{
			get
			{
				if (this.keyInfo == null)
				{
					return false;
				}

				return this.keyInfo[0].xpxvs();
			}
		}

		internal override bool yhygd(bool clearAny)
		{
			if (this.keyInfo == null)
				return false;

			if (this.encryptedKey == null || this.encryptedKey.ihtaf == null)
				return false;

			if (this.keyInfo[0].voalp != KeyAlgorithm.RSA)
				return false;

			if (this.keyInfo[0].mpniz(clearAny))
				return true;

			return false;
		}

		internal override byte[] ptxxm(bool clearAny)
		{
			if (this.keyInfo == null)
				return null;

			if (this.encryptedKey == null || this.encryptedKey.ihtaf == null)
				return null;

			if (this.keyInfo[0].voalp != KeyAlgorithm.RSA)
				return null;

			var parms = this.keyEncryptionAlgorithm.fvphg();

			if (parms == null)
				return null;

			if (!this.keyInfo[0].mpniz(clearAny))
				return null;

			// The clearAny flag is written onto the parameter object before decrypting, so that
			// object is changed by this call.
			parms.cvqti = clearAny;

			return this.keyInfo[0].awiwo(this.encryptedKey.ihtaf, parms);
		}

		internal override void mosnk(jpfiv _value)
		{
			base.mosnk(_value);

			// Encryption happens only once, on the first assignment, and only when no encrypted
			// key has been decoded or set.
			if (_value == null || this.encryptedKey != null)
				return;

			// Assumes keyInfo holds at least one entry; a null or empty keyInfo throws here.
			if (keyInfo[0].voalp != KeyAlgorithm.RSA)
				return;

			var key = _value.svklq();

			if (key == null)
				throw new CryptographicException(bg.ck(57264));

			var parms = this.keyEncryptionAlgorithm.fvphg();

			if (parms == null)
				throw new CryptographicException(bg.ck(56390));

			var encKey = keyInfo[0].myosj(key, parms);
			this.encryptedKey = new iwlcz(encKey);
		}

		internal override bool yfyku()
		{
			var pack = fpcfc;
			// With no recipient key known, this reports true.
			if (pack == null)
				return true;

			return (pack.ccogw() & KeyUses.KeyEncipherment) != 0;
		}

		void xhzls.egoam(ydwri tag, bool flag, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, flag);
		}

		xhzls xhzls.rledk(ydwri tag, bool flag, int index)
		{
			if (index == 0)
			{
				version = new henaf();
				return version;
			}

			int versionNumber = 0;
			if (version != null)
				versionNumber = version.xdkqd();

			// A version 0 layout has the recipient identifier at index 1; version 2 puts it at
			// index 0x10000 and shifts the other fields down by one.
			if (versionNumber == 0)
			{
				switch (index)
				{
					case 1:
						keyEncryptionOid = new ovqij(SubjectIdentifierType.IssuerAndSerialNumber);
						return keyEncryptionOid.jjobp();
					case 2:
						keyEncryptionAlgorithm = new ltose();
						return keyEncryptionAlgorithm;
					case 3:
						encryptedKey = new iwlcz();
						return encryptedKey;
					default:
						return null;
				}
			}

			if (versionNumber == 2)
			{
				switch (index)
				{
					case 0x10000:
						keyEncryptionOid = new ovqij(SubjectIdentifierType.SubjectKeyIdentifier);
						return keyEncryptionOid.jjobp();
					case 1:
						keyEncryptionAlgorithm = new ltose();
						return keyEncryptionAlgorithm;
					case 2:
						encryptedKey = new iwlcz();
						return encryptedKey;
					default:
						return null;
				}
			}

			// A version number other than 0 or 2 cannot be decoded.
			throw new CryptographicException(bg.ck(56424));
		}

		void xhzls.vszwr(byte[] data, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			if (keyEncryptionOid == null)
			{
				throw new CryptographicException(bg.ck(56382));
			}

			if (keyEncryptionAlgorithm == null)
			{
				throw new CryptographicException(bg.ck(56512));
			}
			if (encryptedKey == null)
			{
				throw new CryptographicException(bg.ck(56469));
			}
		}

		void xhzls.xshbp(qiytt writer)
		{
			// Writes the fields in the version 0 order; the recipient identifier always comes
			// second.
			writer.upmga(
				new xhzls[] {
					version, keyEncryptionOid.jjobp(),
					keyEncryptionAlgorithm, encryptedKey
				}
			);
		}
	}
}
