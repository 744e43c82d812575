/*
 * Holds an ordered list of vvfjp certificates with the leaf at index 0, and creates such lists by
 * loading PFX or PKCS #7 data, by building from a leaf, or by reading DER or PEM files. Validation
 * and DSA signature checks read the leaf at index 0 and treat the other entries as supporting
 * certificates. With the Auto engine, building and validation first consult
 * CertificateEngine.GetCurrent(). Only when no custom engine is set, or it is the Default one, do
 * they fall back to the platform X509Chain under the CurrentUser or LocalMachine context. Dispose
 * disposes every certificate in the list.
 */
using Rebex;
using Rebex.Security.Cryptography;
using przdo;
using ValidationOptions = Rebex.Internal.ValidationOptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
	using CryptographicException = System.Security.Cryptography.CryptographicException;

	public sealed class CertificateChain : IEnumerable<vvfjp>, IEnumerable, IDisposable
	{
		/// <summary>
		/// Kept in insertion order: index 0 is the leaf that LeafCertificate, VerifyHash and
		/// Validate read, and the last entry is the one RootCertificate inspects.
		/// </summary>
		private List<vvfjp> certificates = new List<vvfjp>();

		/// <summary>
		/// Set by the first Dispose so that later calls do not dispose the certificates again; no
		/// other member checks it.
		/// </summary>
		private bool disposed;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("CertificateChain.DefaultEngine property has been deprecated. Use CertificateChainEngine.Auto instead.", false)]
		public static CertificateChainEngine DefaultEngine
		{
			get
			{
				return CertificateChain.GetDefaultEngine();
			}
		}

		/// <summary>
		/// Auto resolves to CurrentUser whenever no custom CertificateEngine applies.
		/// </summary>
		internal static CertificateChainEngine GetDefaultEngine()
		{
			return CertificateChainEngine.CurrentUser;
		}

		public int Count
		{
			get
			{
				return this.certificates.Count;
			}
		}

		public vvfjp this[int i]
		{
			get
			{
				return this.certificates[i];
			}
			// Replaces an entry without disposing the old certificate or checking the new one for
			// null.
			set
			{
				this.certificates[i] = value;
			}
		}

		/// <summary>
		/// Returns the last certificate only when its gpzmn() and jmsvy() results compare equal; an
		/// empty chain or any other last entry gives null.
		/// </summary>
		public vvfjp RootCertificate
		{
			get
			{
				int count = this.certificates.Count;
				// The loop runs at most once: it either returns the last entry or breaks.
				while (count != 0)
				{
					vvfjp certificate = this.certificates[this.certificates.Count - 1];
					if (certificate.gpzmn() != certificate.jmsvy())
					{
						break;
					}
					return certificate;
				}
				return null;
			}
		}

		public vvfjp LeafCertificate
		{
			get
			{
				vvfjp result;
				if (this.certificates.Count == 0)
				{
					result = null;
				}
				else
				{
					result = this.certificates[0];
				}
				return result;
			}
		}

		public CertificateChain()
		{
		}

		/// <summary>
		/// A null array throws; each element, null included, is appended in order through Add.
		/// </summary>
		public CertificateChain(params vvfjp[] certificates)
		{
			if (certificates == null)
			{
				throw new ArgumentNullException(bg.ck(31960));
			}
			for (int i = 0; i < certificates.Length; i++)
			{
				this.Add(certificates[i]);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.certificates.GetEnumerator();
		}

		public IEnumerator<vvfjp> GetEnumerator()
		{
			return this.certificates.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of the new entry, which is the count before appending: the first Add
		/// into an empty chain returns 0.
		/// </summary>
		public int Add(vvfjp certificate)
		{
			int count = this.certificates.Count;
			this.certificates.Add(certificate);
			return count;
		}

		public static CertificateChain LoadPfx(string path, string password)
		{
			return CertificateChain.LoadPfx(path, password, KeySetOptions.Exportable | KeySetOptions.UserKeySet);
		}

		public static CertificateChain LoadPfx(byte[] data, string password)
		{
			return CertificateChain.LoadPfx(data, password, KeySetOptions.Exportable | KeySetOptions.UserKeySet);
		}

		public static CertificateChain LoadPfx(string path, string password, KeySetOptions options)
		{
			if (path == null)
			{
				throw new ArgumentNullException(bg.ck(22014));
			}
			if (password == null)
			{
				throw new ArgumentNullException(bg.ck(29488));
			}
			// Reads the whole file into memory and delegates to the byte-array overload, so the
			// same key and engine rules apply.
			FileStream fileStream = gcjxi.oaaqf(path);
			byte[] data = new byte[fileStream.Length];
			fileStream.ReadExactly(data, 0, data.Length);
			fileStream.Close();
			return CertificateChain.LoadPfx(data, password, options);
		}

		public static CertificateChain LoadPfx(byte[] data, string password, KeySetOptions options)
		{
			if (data == null)
			{
				throw new ArgumentNullException(bg.ck(23599));
			}
			if (password == null)
			{
				throw new ArgumentNullException(bg.ck(29488));
			}
			// Only the Exportable and UserKeySet bits choose the engine: when the masked value
			// equals 32 the chain is built against LocalMachine, and every other combination uses
			// CurrentUser.
			KeySetOptions keySetOptions = options & (KeySetOptions.Exportable | KeySetOptions.UserKeySet);
			CertificateChainEngine engine;
			if ((int)keySetOptions != 32)
			{
				engine = CertificateChainEngine.CurrentUser;
			}
			else
			{
				engine = CertificateChainEngine.LocalMachine;
			}
			vvfjp certificate = null;
			nlulb store;
			// Both branches pick one certificate as the leaf and link it to the store through
			// kllsb, and the store supplies the other certificates when the chain is built.
			if (oadlc.zsaro)
			{
				store = nlulb.mgxea(data, password, options);
				vvfjp[] array = store.fhond(CertificateFindOptions.HasPrivateKey);
				if (array != null && array.Length != 0)
				{
					// The first certificate found with a private key becomes the leaf; without
					// PersistKeySet, dkijj(true) is called on it.
					certificate = array[0];
					certificate.kllsb(store);
					if ((options & KeySetOptions.PersistKeySet) == 0)
					{
						certificate.dkijj(true);
					}
				}
			}
			else
			{
				X509Certificate2Collection x509Certificate2Collection;
				try
				{
					x509Certificate2Collection = macir.vrlln(data, password, vvfjp.tujmq(options));
				}
				catch (CryptographicException ex)
				{
					Exception ex2;
					// niaat.iyajr may map the platform error to another exception, which is thrown
					// instead; otherwise the original is rethrown with its stack intact.
					if (niaat.iyajr(ex, out ex2))
					{
						throw ex2;
					}
					throw;
				}
				store = new nlulb();
				foreach (X509Certificate2 current in x509Certificate2Collection)
				{
					vvfjp loaded = vvfjp.plrqz(current, true);
					// The first element whose xpxvs() is true becomes the leaf; every other
					// element goes into the store.
					if (certificate != null || !loaded.xpxvs())
					{
						store.rydaj(loaded);
					}
					else
					{
						certificate = loaded;
						certificate.kllsb(store);
					}
				}
			}
			// Without a leaf, the store is disposed here because nothing else holds it, and
			// loading fails.
			if (certificate == null)
			{
				store.Dispose();
				throw new dacgo(bg.ck(29497));
			}
			return CertificateChain.BuildFrom(certificate, store, engine);
		}

		public static CertificateChain LoadPkcs7(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(bg.ck(22014));
			}
			Stream stream = gcjxi.oaaqf(path);
			CertificateChain result;
			try
			{
				result = CertificateChain.LoadPkcs7(stream);
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
			return result;
		}

		public static CertificateChain LoadPkcs7(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(bg.ck(30143));
			}
			// nlgdm.kruit is given a limit of 1048576 bytes (1 MiB).
			byte[] data = nlgdm.kruit(input, 1048576);
			if (data.Length == 0)
			{
				throw new dacgo(bg.ck(32198));
			}
			// A first byte of 48 (0x30, the DER SEQUENCE tag) is read as binary; any other first
			// byte is decoded as PEM, whose label must match the expected string or loading fails
			// with that label in the message.
			if (data[0] != 48)
			{
				string label;
				try
				{
					data = PemFormat.Decode(data, data.Length, out label);
				}
				catch (FormatException ex)
				{
					throw new dacgo(ex.Message, ex);
				}
				if (label != bg.ck(31941))
				{
					throw new dacgo(bg.ck(31951) + label + bg.ck(31974));
				}
			}
			mshsv pkcs7 = new mshsv();
			pkcs7.yzygu(data);
			// Certificates are copied in the order the structure lists them; no chain is built and
			// the order is not checked.
			CertificateChain chain = new CertificateChain();
			for (int i = 0; i < pkcs7.cpvvl.Count; i++)
			{
				chain.Add(pkcs7.cpvvl[i]);
			}
			return chain;
		}

		/// <summary>
		/// A DSA leaf always goes through the SHA1-only public overload, and a PKCS-format
		/// signature is first passed through ejxpk.mpqgf; other key algorithms delegate to the
		/// leaf's njudw.
		/// </summary>
		internal bool VerifyHash(byte[] hash, byte[] signature, SignatureParameters parameters)
		{
			int count = this.Count;
			if (count == 0)
			{
				throw new dacgo(bg.ck(31973));
			}
			vvfjp certificate = this[0];
			if (certificate.voalp == KeyAlgorithm.DSA)
			{
				if (parameters.GetFormat() == SignatureFormat.Pkcs)
				{
					signature = ejxpk.mpqgf(signature, 40);
				}
				return this.VerifyHash(hash, SignatureHashAlgorithm.SHA1, signature);
			}
			return certificate.njudw(hash, signature, parameters);
		}

		/// <summary>
		/// Each certificate is replaced by its fttoo() result, in the same order; an empty chain
		/// gives a new empty chain.
		/// </summary>
		internal CertificateChain Duplicate()
		{
			int count = this.Count;
			if (count == 0)
			{
				return new CertificateChain();
			}
			vvfjp[] copies = new vvfjp[count];
			for (int i = 0; i < count; i++)
			{
				copies[i] = this.certificates[i].fttoo();
			}
			return new CertificateChain(copies);
		}

		/// <summary>
		/// Disposes each certificate once; the list is not cleared, so Count and the indexer still
		/// return the disposed objects.
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			foreach (vvfjp current in this.certificates)
			{
				current.Dispose();
			}
			this.disposed = true;
		}

		public bool VerifyHash(byte[] hash, SignatureHashAlgorithm algorithm, byte[] signature)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(bg.ck(32400));
			}
			if (signature == null)
			{
				throw new ArgumentNullException(bg.ck(32405));
			}
			int count = this.Count;
			if (count == 0)
			{
				throw new dacgo(bg.ck(31973));
			}
			vvfjp certificate = this[0];
			// DSA accepts only SHA1. The key parameters come from the first certificate, starting
			// at the leaf, whose omuhe() is non-empty; those bytes may come from an issuer but are
			// converted by the leaf's sdvpl. If no certificate has them, the call throws instead
			// of returning false.
			if (certificate.voalp == KeyAlgorithm.DSA)
			{
				if (algorithm != SignatureHashAlgorithm.SHA1)
				{
					throw new dacgo(bg.ck(31885));
				}
				for (int i = 0; i < this.Count; i++)
				{
					byte[] parameterBytes = this[i].omuhe();
					if (parameterBytes.Length != 0)
					{
						DSAParameters parameters = certificate.sdvpl(parameterBytes);
						bool result;
						using (ltfaq dsa = new ltfaq())
						{
							dsa.milqj(parameters);
							result = dsa.rvbax(hash, algorithm, signature);
						}
						return result;
					}
				}
				throw new dacgo(bg.ck(32068));
			}
			// Other key algorithms verify with the leaf alone through cntvk.
			return certificate.cntvk(hash, algorithm, signature);
		}

		public static CertificateChain BuildFrom(vvfjp certificate)
		{
			return CertificateChain.BuildFrom(certificate, null, CertificateChainEngine.Auto);
		}

		public static CertificateChain BuildFrom(vvfjp certificate, CertificateChainEngine engine)
		{
			return CertificateChain.BuildFrom(certificate, null, engine);
		}

		public static CertificateChain BuildFrom(vvfjp certificate, nlulb extraStore)
		{
			return CertificateChain.BuildFrom(certificate, extraStore, CertificateChainEngine.Auto);
		}

		public static CertificateChain BuildFrom(vvfjp certificate, nlulb extraStore, CertificateChainEngine engine)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(bg.ck(32057));
			}
			// Engine value 2 is handled like Auto.
			if (engine == (CertificateChainEngine)2)
			{
				engine = CertificateChainEngine.Auto;
			}
			if (engine == CertificateChainEngine.Auto)
			{
				CertificateEngine current = CertificateEngine.GetCurrent();
				// The Default engine counts as no custom engine, so building falls through to the
				// platform X509Chain.
				if (current == CertificateEngine.Default)
				{
					current = null;
				}
				if (current != null)
				{
					return current.BuildChainFromStore(certificate, extraStore);
				}
				engine = CertificateChain.GetDefaultEngine();
			}
			X509ChainPolicy x509ChainPolicy = new X509ChainPolicy();
			if (extraStore != null)
			{
				extraStore.nouaq(x509ChainPolicy.ExtraStore);
			}
			// Only the chain path is needed here, so revocation is not checked and URL retrieval
			// is capped at 100 ms.
			x509ChainPolicy.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
			x509ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			x509ChainPolicy.UrlRetrievalTimeout = TimeSpan.FromMilliseconds(100.0);
			// true selects the machine context for LocalMachine; every other engine uses the user
			// context.
			X509Chain x509Chain = new X509Chain(engine == CertificateChainEngine.LocalMachine);
			CertificateChain result;
			try
			{
				x509Chain.ChainPolicy = x509ChainPolicy;
				// A null result means the platform could not build, and the chain then holds only
				// the leaf; a false result still copies the partial elements.
				bool? built = niaat.fhprk(x509Chain, certificate);
				CertificateChain chain = new CertificateChain();
				// The leaf is the caller's instance; elements from index 1 on become new vvfjp
				// objects made from their raw certificate data.
				chain.Add(certificate);
				if (built.HasValue)
				{
					for (int i = 1; i < x509Chain.ChainElements.Count; i++)
					{
						byte[] rawCertData = x509Chain.ChainElements[i].Certificate.GetRawCertData();
						chain.Add(new vvfjp(rawCertData));
					}
				}
				result = chain;
			}
			finally
			{
				// Reset releases the chain element state after copying, even when an exception is
				// thrown.
				x509Chain.Reset();
			}
			return result;
		}

		public zledm Validate()
		{
			return this.Validate(null, ValidationOptions.None, CertificateChainEngine.Auto);
		}

		public zledm Validate(ValidationOptions options)
		{
			return this.Validate(null, options, CertificateChainEngine.Auto);
		}

		public zledm Validate(string serverName, ValidationOptions options)
		{
			return this.Validate(serverName, options, CertificateChainEngine.Auto);
		}

		/// <summary>
		/// An empty chain reports IncompleteChain without consulting any engine. Otherwise
		/// certificates 1 to n-1 go into a temporary store, which is disposed after the leaf at
		/// index 0 is validated against it.
		/// </summary>
		public zledm Validate(string serverName, ValidationOptions options, CertificateChainEngine engine)
		{
			int count = this.Count;
			if (count == 0)
			{
				return new zledm(ValidationStatus.IncompleteChain);
			}
			zledm result;
			using (nlulb store = new nlulb())
			{
				for (int i = 1; i < count; i++)
				{
					store.rydaj(this[i]);
				}
				result = CertificateChain.ValidateChain(engine, this, this[0], store, serverName, options);
			}
			return result;
		}

		/// <summary>
		/// With a custom engine, the chain is rebuilt from the leaf and the store and the passed
		/// chain is discarded; the platform path does not use the chain argument at all.
		/// </summary>
		internal static zledm ValidateChain(CertificateChainEngine engine, CertificateChain chain, vvfjp certificate, nlulb extraStore, string serverName, ValidationOptions options)
		{
			if (engine == (CertificateChainEngine)2)
			{
				engine = CertificateChainEngine.Auto;
			}
			if (engine == CertificateChainEngine.Auto)
			{
				CertificateEngine current = CertificateEngine.GetCurrent();
				if (current == CertificateEngine.Default)
				{
					current = null;
				}
				if (current != null)
				{
					chain = current.BuildChainFromStore(certificate, extraStore);
					ChainValidationParameters parameters = new ChainValidationParameters(options, serverName);
					return current.Validate(chain, parameters);
				}
				engine = CertificateChain.GetDefaultEngine();
			}
			return CertificateChain.ValidateWithSystem(engine, certificate, extraStore, options, serverName, false);
		}

		internal static zledm ValidateWithSystem(CertificateChainEngine engine, vvfjp certificate, nlulb extraStore, ValidationOptions options, string serverName, bool reserved)
		{
			// When xrpcj.zzkvt is set, a leaf key other than RSA or DSA returns
			// UnsupportedSignatureAlgorithm at once, without asking the platform.
			switch (certificate.ybrzg())
			{
			case KeyAlgorithm.RSA:
			case KeyAlgorithm.DSA:
				break;
			default:
				if (xrpcj.zzkvt)
				{
					zledm unsupported = new zledm(ValidationStatus.UnsupportedSignatureAlgorithm);
					unsupported.wtfpg(certificate, serverName, options);
					return unsupported;
				}
				break;
			}
			X509ChainPolicy x509ChainPolicy = new X509ChainPolicy();
			if (extraStore != null)
			{
				extraStore.nouaq(x509ChainPolicy.ExtraStore);
			}
			// SkipRevocationCheck takes precedence over OfflineRevocationOnly, and the offline
			// option also disables certificate downloads.
			x509ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
			if ((options & ValidationOptions.SkipRevocationCheck) != ValidationOptions.None)
			{
				x509ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			}
			else if ((options & ValidationOptions.OfflineRevocationOnly) != ValidationOptions.None)
			{
				x509ChainPolicy.RevocationMode = X509RevocationMode.Offline;
			}
			else
			{
				x509ChainPolicy.RevocationMode = X509RevocationMode.Online;
			}
			x509ChainPolicy.DisableCertificateDownloads = ((options & ValidationOptions.OfflineRevocationOnly) != ValidationOptions.None);
			// Only the low 12 option bits (mask 4095) reach the platform as X509VerificationFlags,
			// so those option values must match that enum.
			x509ChainPolicy.VerificationFlags = (X509VerificationFlags)((int)options & 4095);
			X509Chain x509Chain = new X509Chain(engine == CertificateChainEngine.LocalMachine);
			zledm result;
			try
			{
				ValidationStatus validationStatus = 0;
				int platformFlags = 0;
				x509Chain.ChainPolicy = x509ChainPolicy;
				bool? built = niaat.fhprk(x509Chain, certificate);
				// With no build result, xrpcj.hiwag() chooses between UnknownError and
				// UnsupportedSignatureAlgorithm, and wtfpg still receives the server name and
				// options.
				if (!built.HasValue)
				{
					zledm failure;
					if (xrpcj.hiwag())
					{
						failure = new zledm(ValidationStatus.UnknownError);
					}
					else
					{
						failure = new zledm(ValidationStatus.UnsupportedSignatureAlgorithm);
					}
					failure.wtfpg(certificate, serverName, options);
					result = failure;
				}
				else
				{
					bool isValid = built.Value;
					foreach (X509ChainStatus x509ChainStatus in x509Chain.ChainStatus)
					{
						X509ChainStatusFlags x509ChainStatusFlags = x509ChainStatus.Status;
						// platformFlags keeps the raw, unmasked platform flags. The option bits below clear
						// selected flags only in the reported status.
						platformFlags |= (int)x509ChainStatusFlags;
						if ((options & ValidationOptions.IgnoreCtlNotTimeValid) != ValidationOptions.None)
						{
							x509ChainStatusFlags &= ~X509ChainStatusFlags.CtlNotTimeValid;
						}
						if ((options & ValidationOptions.IgnoreNotTimeValid) != ValidationOptions.None)
						{
							x509ChainStatusFlags &= ~X509ChainStatusFlags.NotTimeValid;
						}
						if ((options & ValidationOptions.IgnoreNotTimeNested) != ValidationOptions.None)
						{
							x509ChainStatusFlags &= ~X509ChainStatusFlags.NotTimeNested;
						}
						if ((options & ValidationOptions.IgnoreWrongUsage) != ValidationOptions.None)
						{
							x509ChainStatusFlags &= ~X509ChainStatusFlags.NotValidForUsage;
						}
						// When every IgnoreAllRevocationUnknown bit is set, OfflineRevocation and
						// RevocationStatusUnknown are always cleared; when only some are set, they
						// are cleared only if the platform reported the chain valid. For example,
						// a partial setting with built.Value false keeps both flags.
						if ((options & ValidationOptions.IgnoreAllRevocationUnknown) != ValidationOptions.None)
						{
							if ((options & ValidationOptions.IgnoreAllRevocationUnknown) == ValidationOptions.IgnoreAllRevocationUnknown)
							{
								x509ChainStatusFlags &= ~(X509ChainStatusFlags.OfflineRevocation | X509ChainStatusFlags.RevocationStatusUnknown);
							}
							else if (isValid)
							{
								x509ChainStatusFlags &= ~(X509ChainStatusFlags.OfflineRevocation | X509ChainStatusFlags.RevocationStatusUnknown);
							}
						}
						// The reported status keeps only the bits inside mask 253755391; bits
						// outside it remain in platformFlags and set MoreErrors below.
						validationStatus |= (ValidationStatus)((long)((uint)x509ChainStatusFlags & 253755391u));
					}
					// Adds UnsupportedSignatureAlgorithm when the leaf or an issuer uses the
					// algorithm that HasUnsupportedSignatureAlgorithm checks for, and marks the
					// result invalid.
					if ((validationStatus & ValidationStatus.UnsupportedSignatureAlgorithm) == 0 && CertificateChain.HasUnsupportedSignatureAlgorithm(certificate, x509Chain))
					{
						validationStatus |= ValidationStatus.UnsupportedSignatureAlgorithm;
						isValid = false;
					}
					// When xrpcj.tfnqe is set and xrpcj.cqzbk is not, validity periods are checked
					// again against the current UTC time, first for the leaf through omyjr and
					// qyktv and then for each platform element; the first one that is expired or
					// not yet valid sets TimeNotValid and invalidity.
					if (xrpcj.tfnqe && !xrpcj.cqzbk)
					{
						DateTime utcNow = DateTime.UtcNow;
						if ((validationStatus & ValidationStatus.TimeNotValid) == 0 && (utcNow < certificate.omyjr() || utcNow > certificate.qyktv()))
						{
							validationStatus |= ValidationStatus.TimeNotValid;
							isValid = false;
						}
						if ((validationStatus & ValidationStatus.TimeNotValid) == 0)
						{
							for (int i = 0; i < x509Chain.ChainElements.Count; i++)
							{
								X509Certificate2 element = x509Chain.ChainElements[i].Certificate;
								if (!(utcNow < element.NotBefore.ToUniversalTime()) && !(utcNow > element.NotAfter.ToUniversalTime()))
								{
									continue;
								}
								validationStatus |= ValidationStatus.TimeNotValid;
								isValid = false;
								break;
							}
						}
						// An incomplete chain with no elements, whose leaf has cqbhm set, is
						// reported as RootNotTrusted instead of IncompleteChain.
						if ((validationStatus & ValidationStatus.IncompleteChain) != 0 && x509Chain.ChainElements.Count == 0 && certificate.cqbhm && xrpcj.tfnqe)
						{
							validationStatus = ((validationStatus | ValidationStatus.RootNotTrusted) & ~ValidationStatus.IncompleteChain);
						}
					}
					// If the platform reports any flag outside mask 253755391, platformFlags
					// differs from its masked value and MoreErrors is added, although that flag
					// itself never appears in validationStatus.
					if (platformFlags != (platformFlags & 253755391))
					{
						validationStatus |= ValidationStatus.MoreErrors;
					}
					// The result carries the validity, the status converted by oadlc.dgcag, and
					// the raw platform flags.
					zledm validation = new zledm(isValid, oadlc.dgcag((long)validationStatus), platformFlags);
					validation.wtfpg(certificate, serverName, options);
					result = validation;
				}
			}
			finally
			{
				x509Chain.Reset();
			}
			return result;
		}

		/// <summary>
		/// Compares the leaf's algorithm identifier and each issuer's, from index 1 on, with one
		/// fixed string; an issuer whose algorithm cannot be read also counts as unsupported.
		/// </summary>
		private static bool HasUnsupportedSignatureAlgorithm(vvfjp certificate, X509Chain chain)
		{
			if (certificate.hreel().ojvdn.coxkm == bg.ck(28978))
			{
				return true;
			}
			for (int i = 1; i < chain.ChainElements.Count; i++)
			{
				try
				{
					if (chain.ChainElements[i].Certificate.SignatureAlgorithm.Value == bg.ck(28978))
					{
						return true;
					}
				}
				catch (CryptographicException)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A null path throws ArgumentNullException and an empty path throws ArgumentException; the
		/// stream is disposed even when writing fails.
		/// </summary>
		public void Save(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(bg.ck(30118));
			}
			if (path.Length == 0)
			{
				throw new ArgumentException(bg.ck(32034), path);
			}
			Stream stream = gcjxi.xuxwz(path);
			try
			{
				this.Save(stream);
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Writes all certificates in chain order as one mshsv structure through auxts, the same
		/// type LoadPkcs7 parses with.
		/// </summary>
		public void Save(Stream output)
		{
			if (output == null)
			{
				throw new ArgumentNullException(bg.ck(24012));
			}
			mshsv pkcs7 = new mshsv();
			foreach (vvfjp current in this)
			{
				pkcs7.cpvvl.Add(current);
			}
			pkcs7.auxts(output);
		}

		/// <summary>
		/// DER input (first byte 48) is built as one certificate with no extras. Text input is
		/// scanned for begin and end markers, and each block must decode with the expected label. A
		/// missing end marker, a wrong label or no block at all throws. The first block is the
		/// leaf, and all blocks, leaf included, are passed as extras to the current or default
		/// engine.
		/// </summary>
		public static CertificateChain BuildFromFile(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(bg.ck(22014));
			}
			string text = bg.ck(32218);
			string text2 = bg.ck(28924);
			string text3 = bg.ck(28824);
			int maxLength = 1048576;
			byte[] data;
			using (Stream stream = gcjxi.oaaqf(path))
			{
				data = nlgdm.kruit(stream, maxLength);
			}
			if (data.Length == 0)
			{
				throw new dacgo(bg.ck(32198));
			}
			List<vvfjp> list = new List<vvfjp>();
			if (data[0] == 48)
			{
				vvfjp certificate = new vvfjp(data);
				return CertificateEngine.GetCurrentOrDefault().BuildChain(certificate, null);
			}
			// A fixed substring is removed from the decoded text before scanning.
			string content = qhzro.rwyhv.GetString(data, 0, data.Length).Replace(bg.ck(22890), "");
			int end = 0;
			for (;;)
			{
				int start = content.IndexOf(text2, end);
				if (start < 0)
				{
					break;
				}
				// Each search starts where the previous block ended, so blocks are read in file
				// order and none is read twice.
				end = content.IndexOf(text3, start);
				if (end < 0)
				{
					throw new dacgo(bg.ck(29013));
				}
				end += text3.Length;
				string label;
				data = PemFormat.Decode(content.Substring(start, end - start), out label);
				if (label != text)
				{
					throw new dacgo(bg.ck(29013));
				}
				list.Add(new vvfjp(data));
			}
			if (list.Count == 0)
			{
				throw new dacgo(bg.ck(32253));
			}
			return CertificateEngine.GetCurrentOrDefault().BuildChain(list[0], list);
		}
	}
}
