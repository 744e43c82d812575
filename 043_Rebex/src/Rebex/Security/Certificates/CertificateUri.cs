using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Represents requirements for loading a certificate (including key).
	/// </summary>
	public class CertificateUri
	{
		/// <summary>
		/// The prefix is matched case-insensitively, so "CERT:" also selects the certificate store;
		/// everything after it is handed to CertificateHelper.ParseLocation.
		/// </summary>
		private const string PathPrefixCertificateStore = "cert:";

		/// <summary>
		/// Parameter names that count as known for a file location; any other name lands in
		/// ExtraParameters even if a property was set from it.
		/// </summary>
		private static readonly string[] AllowedFileSystemParams = new string[] {
			"Key", "Password", "pwd"
		};

		private static readonly string[] AllowedCertStoreParams = new string[] {
			"Thumbprint", "CA", "Root"
		};

		/// <summary>
		/// Gets the unprocessed URI passed to the <see cref="Parse(string,CertificateOptions)"/>
		/// or the <see cref="TryParse(string,out CertificateUri,CertificateOptions)"/> method.
		/// </summary>
		public string Uri { get; private set; }

		private readonly Dictionary<string, string> _parameters;

		/// <summary>
		/// Gets the type of certificate location.
		/// </summary>
		public LocationType LocationType { get; private set; }

		/// <summary>
		/// Gets raw value of the "path" as it appeared in the provided URI.
		/// </summary>
		public string ParsedLocation { get; private set; }

		/// <summary>
		/// Gets either an absolute path to a certificate on local file system (e.g. "C:\\Certs\\my-cert.pfx")
		/// or an URI for accessing a certificate store (e.g. "cert:CurrentUser/My/*").
		/// For <see cref="LocationType"/> set to <see cref="LocationType.FileSystem"/>, relative
		/// location in provided URI is resolved against <see cref="CertificateOptions.BaseDir"/> and
		/// then against current working directory of the caller.
		/// </summary>
		public string Location { get; private set; }

		/// <summary>
		/// A path to a free-standing key (e.g. a file with .pkcs8 extension).
		/// </summary>
		public string Key { get; private set; }

		/// <summary>
		/// A password to protected key file or PFX container. Empty (unprotected) by default.
		/// </summary>
		public string Password { get; private set; }

		/// <summary>
		/// A location of a saved certificate.
		/// </summary>
		public CertificateStoreLocation StoreLocation { get; private set; }

		/// <summary>
		/// A name of target certificate store.
		/// </summary>
		public string StoreName { get; private set; }

		/// <summary>
		/// Subject name, thumbprint of the target certificate, or <c>"*"</c> for any certificate.
		/// </summary>
		public string StoreCertificate { get; private set; }

		/// <summary>
		/// Thumbprint of the target certificate. If defined, it is used to filter matching certificates.
		/// </summary>
		public string Thumbprint { get; private set; }

		/// <summary>
		/// Subject name of Certification Authority to limit search to.
		/// </summary>
		public string CA { get; private set; }

		/// <summary>
		/// Subject name of Root Certification Authority to limit search to.
		/// </summary>
		public string Root { get; private set; }

		/// <summary>
		/// Extra parameters that are not known by current implementation.
		/// </summary>
		public List<NameValuePair> ExtraParameters { get; } = new List<NameValuePair>();

		/// <summary>
		/// Every recognised parameter is assigned regardless of location type, so a file URI with
		/// "Thumbprint=..." still sets Thumbprint but also reports it as extra.
		/// </summary>
		private CertificateUri(string uri, NameValueCollection parsedUri,
			Dictionary<string, string> parameters, string baseDir)
		{
			_parameters = parameters;

			Uri = uri;
			// Entry 0 is the unnamed location part; TryParseInner has already rejected a missing,
			// named or blank first entry.
			ParsedLocation = parsedUri[0].Value;
			if (ParsedLocation.StartsWithIgnoreCase(PathPrefixCertificateStore))
			{
				LocationType = LocationType.CertificateStore;
				Location = ParsedLocation.Substring(PathPrefixCertificateStore.Length);
				var storeLocation = CertificateHelper.ParseLocation(Location);
				StoreLocation = storeLocation.Item1;
				StoreName = storeLocation.Item2;
				StoreCertificate = storeLocation.Item3;
			}
			else
			{
				LocationType = LocationType.FileSystem;
				// Without a base directory the path resolves against the current working
				// directory, e.g. "my.pfx" becomes "<cwd>\my.pfx".
				if (string.IsNullOrEmpty(baseDir))
				{
					Location = Path.GetFullPath(ParsedLocation);
				}
				else
				{
					Location = Path.GetFullPath(Path.Combine(baseDir, ParsedLocation));
				}
			}

			var allowed = LocationType == LocationType.CertificateStore ? AllowedCertStoreParams : AllowedFileSystemParams;
			// Index 0 is the location, so parameters start at 1.
			for (int i = 1; i < parsedUri.Count; i++)
			{
				var paramName = parsedUri[i].Name;
				if (paramName.EqualsIgnoreCase("Key"))
				{
					Key = parsedUri[i].Value;
				}
				else if (paramName.EqualsIgnoreCase("Password") || paramName.EqualsIgnoreCase("pwd"))
				{
					Password = parsedUri[i].Value;
				}
				else if (paramName.EqualsIgnoreCase("Thumbprint"))
				{
					Thumbprint = parsedUri[i].Value;
				}
				else if (paramName.EqualsIgnoreCase("CA"))
				{
					CA = parsedUri[i].Value;
				}
				else if (paramName.EqualsIgnoreCase("Root"))
				{
					Root = parsedUri[i].Value;
				}

				// Matching against the allowed list for this location type is separate from the
				// assignments above, so an assigned name can still be flagged.
				if (!allowed.ContainsIgnoreCase(paramName))
				{
					ExtraParameters.Add(parsedUri[i]);
				}
			}

			// The key path is resolved the same way as the certificate path, so a relative key
			// sits next to a relative certificate under the same base.
			if (!string.IsNullOrEmpty(Key))
			{
				if (string.IsNullOrEmpty(baseDir))
				{
					Key = Path.GetFullPath(Key);
				}
				else
				{
					Key = Path.GetFullPath(Path.Combine(baseDir, Key));
				}
			}
		}

		/// <summary>
		/// Case-insensitive lookup of any raw parameter, including extra ones; returns null when
		/// the name is absent.
		/// </summary>
		public string this[string parameterName]
		{
			get
			{
				if (_parameters.TryGetValue(parameterName, out var value))
				{
					return value;
				}
				return null;
			}
		}

		/// <summary>
		/// Parses given URI and returns parsed object or throws an exception.
		/// </summary>
		/// <param name="uri">URI of certificate source.</param>
		/// <param name="options">Optional options to customize the parsing.</param>
		/// <returns>Parsed URI.</returns>
		public static CertificateUri Parse(string uri, CertificateOptions options = null)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}

			var result = TryParseInner(uri, out var value, options);
			if (result != CertificateError.None)
			{
				throw new CertificateManagerException(uri, result);
			}
			return value;
		}

		/// <summary>
		/// Tries to parse given URI and returns parsed object if it succeeds.
		/// </summary>
		/// <param name="uri">URI of certificate source.</param>
		/// <param name="value">Parsed URI on success.</param>
		/// <param name="options">Optional options to customize the parsing.</param>
		public static bool TryParse(string uri, out CertificateUri value, CertificateOptions options = null)
		{
			return TryParseInner(uri, out value, options) == CertificateError.None;
		}

		internal static CertificateError TryParseInner(string uri, out CertificateUri value, CertificateOptions options)
		{
			value = null;
			try
			{
				if (uri == null) return CertificateError.UnparsableUri;
				// The first entry is parsed as a bare value, so "c:\a.pfx;Key=k" yields ("",
				// "c:\a.pfx") followed by ("Key", "k").
				if (!NameValueParser.TryParse(uri, out var parsedUri, true) || parsedUri == null || parsedUri.Count == 0 || parsedUri[0].Name != "" || string.IsNullOrWhiteSpace(parsedUri[0].Value))
				{
					return CertificateError.UnparsableUri;
				}

				// Duplicates are checked without regard to case, so "pwd" and "PWD" conflict, but
				// "Password" and "pwd" do not even though both set Password.
				var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				for (int i = 1; i < parsedUri.Count; i++)
				{
					if (parameters.ContainsKey(parsedUri[i].Name))
					{
						return CertificateError.UriContainsDuplicateParameters;
					}
					parameters.Add(parsedUri[i].Name, parsedUri[i].Value);
				}

				var c = new CertificateUri(uri, parsedUri, parameters, options?.BaseDir);
				if (c.LocationType == LocationType.CertificateStore)
				{
					// Zero means the store location part did not parse into a known value.
					if (c.StoreLocation == 0)
					{
						return CertificateError.InvalidStoreLocation;
					}
					if (string.IsNullOrEmpty(c.StoreCertificate))
					{
						return CertificateError.UnparsableUri;
					}
				}

				options = options ?? CertificateOptions.Default;
				if (options.AllowExtraParameters == false && c.ExtraParameters.Count > 0)
				{
					return CertificateError.UriContainsNotAllowedParameters;
				}
				value = c;
				return CertificateError.None;
			}
			catch
			{
				return CertificateError.UnparsableUri;
			}
		}

		/// <summary>
		/// Loads the certificate or throws an exception.
		/// </summary>
		/// <param name="options">Optional options to customize the search.</param>
		/// <returns>Loaded certificate chain.</returns>
		public CertificateChain Load(CertificateOptions options = null)
		{
			return Load(options, null);
		}

		/// <summary>
		/// Loads the certificate or throws an exception.
		/// </summary>
		/// <param name="selector">Optional selector to pick a certificate from list of matches.</param>
		/// <returns>Loaded certificate chain.</returns>
		public CertificateChain Load(CertificateSelector selector)
		{
			return Load(null, selector);
		}

		internal CertificateChain Load(CertificateOptions options, CertificateSelector selector)
		{
			var result = LoadInner(options, selector);
			if (result.Error != CertificateError.None)
			{
				throw new CertificateManagerException(Uri, result.Error, result.Exception);
			}
			return result.Certificate;
		}

		/// <summary>
		/// Tries to load the certificate. Returns <c>false</c> on failure.
		/// </summary>
		/// <param name="certificate">Loaded certificate chain on success, <c>null</c> on failure.</param>
		/// <param name="options">Optional options to customize the search.</param>
		/// <returns><c>true</c> if operation succeeded, <c>false</c> on failure.</returns>
		public bool TryLoad(out CertificateChain certificate, CertificateOptions options = null)
		{
			// Zero is CertificateError.None.
			return TryLoad(out certificate, options, null).Error == 0;
		}

		/// <summary>
		/// Tries to load the certificate. Returns <c>false</c> on failure.
		/// </summary>
		/// <param name="certificate">Loaded certificate chain on success, <c>null</c> on failure.</param>
		/// <param name="selector">Optional selector to pick a certificate from list of matches.</param>
		/// <returns><c>true</c> if operation succeeded, <c>false</c> on failure.</returns>
		public bool TryLoad(out CertificateChain certificate, CertificateSelector selector)
		{
			return TryLoad(out certificate, null, selector).Error == 0;
		}

		/// <summary>
		/// Tries to load the certificate. Returns <c>false</c> on failure.
		/// </summary>
		/// <param name="certificate">Loaded certificate chain on success, <c>null</c> on failure.</param>
		/// <param name="error">Error details on failure.</param>
		/// <param name="options">Optional options to customize the search.</param>
		/// <returns><c>true</c> if operation succeeded, <c>false</c> on failure.</returns>
		public bool TryLoad(out CertificateChain certificate, out CertificateManagerError error, CertificateOptions options = null)
		{
			error = TryLoad(out certificate, options, null);
			return error.Error == 0;
		}

		internal CertificateManagerError TryLoad(out CertificateChain certificate, CertificateOptions options, CertificateSelector selector)
		{
			try
			{
				var result = LoadInner(options, selector);
				if (result.Error == CertificateError.None)
				{
					certificate = result.Certificate;
					// A default error value carries Error == None, which the public overloads test
					// for success.
					return default;
				}
				certificate = null;
				return new CertificateManagerError(Uri, result.Error);
			}
			catch (Exception ex)
			{
				certificate = null;
				return new CertificateManagerError(Uri, CertificateError.Other, ex);
			}
		}

		/// <summary>
		/// Does not return Exception - stores failure in CertificateLoadResult instead.
		/// </summary>
		internal CertificateLoadResult LoadInner(CertificateOptions options, CertificateSelector selector)
		{
			if (LocationType == LocationType.CertificateStore)
			{
				return FindInStore(options ?? CertificateOptions.Default, selector);
			}
			else
			{
				return LoadFromDisk(options ?? CertificateOptions.Default, selector);
			}
		}

		/// <summary>
		/// Filters store certificates by CA, Thumbprint and StoreCertificate, optionally drops
		/// those without a private key, builds chains, filters by Root and lets the selector pick
		/// one. The store is always disposed before returning.
		/// </summary>
		private CertificateLoadResult FindInStore(CertificateOptions options, CertificateSelector selector)
		{
			CertificateStore store = null;
			try
			{
				try
				{
					store = new CertificateStore(StoreName, StoreLocation);
				}
				catch (Exception ex)
				{
					return new CertificateLoadResult(CertificateError.CannotOpenStore, ex);
				}
				Certificate[] certs;
				try
				{
					certs = store.FindCertificates();
				}
				catch (Exception ex)
				{
					return new CertificateLoadResult(CertificateError.CannotSearchInStore, ex);
				}

				Exception savedEx = null;
				var matchedCerts = new List<Certificate>();

				for (int i = 0; i < certs.Length; i++)
				{
					var cert = certs[i];
					// Caches the thumbprint so it is read at most once per certificate when both
					// filters use it.
					string thumb = null;
					try
					{
						if (!string.IsNullOrEmpty(CA) && !CA.EqualsIgnoreCase(cert.GetIssuer().GetCommonName()))
						{
							continue;
						}
						if (!string.IsNullOrEmpty(Thumbprint))
						{
							if (!Thumbprint.EqualsIgnoreCase(thumb = cert.Thumbprint))
							{
								continue;
							}
						}
						if (StoreCertificate == "*")
						{
							matchedCerts.Add(cert);
							continue;
						}
						// A 40-character hex name is tried as a thumbprint first; if that does not
						// match, it is still compared as a name.
						if (StoreCertificate.MaybeThumbprint())
						{
							if (StoreCertificate.EqualsIgnoreCase(thumb ?? cert.Thumbprint))
							{
								matchedCerts.Add(cert);
								continue;
							}
						}
						if (StoreCertificate.EqualsIgnoreCase(cert.GetCommonName()))
						{
							matchedCerts.Add(cert);
							continue;
						}
						foreach (var name in cert.GetCommonNames())
						{
							if (StoreCertificate.EqualsIgnoreCase(name))
							{
								matchedCerts.Add(cert);
								break;
							}
						}
					}
					catch (Exception ex)
					{
						// A certificate that throws while being read is skipped; only the last
						// such exception is kept, and it is reported only if nothing matched.
						savedEx = ex;
					}
				}

				if (matchedCerts.Count == 0)
				{
					if (savedEx == null)
					{
						return new CertificateLoadResult(CertificateError.CertificateNotFound);
					}
					return new CertificateLoadResult(CertificateError.CertificateCorruptedOrUnsupported, savedEx);
				}

				if (options.RequirePrivateKey)
				{
					for (int j = 0; j < matchedCerts.Count; j++)
					{
						if (!matchedCerts[j].HasPrivateKey())
						{
							matchedCerts[j].Dispose();
							// Decrementing j keeps the index on the element that shifted into the
							// removed slot.
							matchedCerts.RemoveAt(j--);
						}
					}
					if (matchedCerts.Count == 0)
					{
						return new CertificateLoadResult(CertificateError.NoPrivateKey);
					}
				}

				Exception ex2 = null;
				var chains = new List<CertificateChain>(matchedCerts.Count);
				for (int k = 0; k < matchedCerts.Count; k++)
				{
					try
					{
						var chain = CertificateChain.BuildFrom(matchedCerts[k]);
						if (chain == null || chain.LeafCertificate == null)
						{
							continue;
						}
						// Checked again on the built chain because its leaf may be a different
						// instance from the matched certificate.
						if (options.RequirePrivateKey && !chain.LeafCertificate.HasPrivateKey())
						{
							continue;
						}
						chains.Add(chain);
					}
					catch (Exception ex)
					{
						ex2 = ex;
					}
				}
				// ex2 is the last chain-building failure and may be null when every chain was
				// merely skipped.
				if (chains.Count == 0)
				{
					return new CertificateLoadResult(CertificateError.CannotBuildChain, ex2);
				}

				if (!string.IsNullOrEmpty(Root))
				{
					for (int l = 0; l < chains.Count; l++)
					{
						var rootCert = chains[l].RootCertificate;
						if (rootCert == null || !Root.EqualsIgnoreCase(rootCert.GetCommonName()))
						{
							chains[l].Dispose();
							// Same index adjustment as the private-key filter; rejected chains are
							// disposed here.
							chains.RemoveAt(l--);
						}
					}
				}

				if (chains.Count == 0)
				{
					return new CertificateLoadResult(CertificateError.CertificateNotFound);
				}

				// An explicit selector wins over options.Selector, then DefaultSelector.
				selector = selector ?? options.Selector ?? DefaultSelector;
				var pickedCert = selector(this, chains);
				if (pickedCert == null)
				{
					return new CertificateLoadResult(CertificateError.CertificateNotFound);
				}
				if (pickedCert.LeafCertificate == null)
				{
					return new CertificateLoadResult(CertificateError.EmptyChain);
				}
				if (options.RequirePrivateKey && !pickedCert.LeafCertificate.HasPrivateKey())
				{
					return new CertificateLoadResult(CertificateError.NoPrivateKey);
				}
				return new CertificateLoadResult(pickedCert);
			}
			finally
			{
				store?.Dispose();
			}
		}

		/// <summary>
		/// Any chain loaded here is disposed unless it is returned successfully.
		/// </summary>
		private CertificateLoadResult LoadFromDisk(CertificateOptions options, CertificateSelector selector)
		{
			bool success = false;
			CertificateChain chain = null;
			try
			{

				if (!File.Exists(Location))
				{
					return new CertificateLoadResult(CertificateError.CertificateNotFound);
				}

				try
				{
					chain = LoadFromDiskInner(options);
				}
				catch (Exception ex)
				{
					return new CertificateLoadResult(CertificateError.CerificateLoadFailed, ex);
				}

				if (chain.LeafCertificate == null)
				{
					return new CertificateLoadResult(CertificateError.EmptyChain);
				}

				// A separate key file is attached to the leaf certificate after loading; an empty
				// Password is passed as "".
				if (!string.IsNullOrEmpty(Key))
				{
					if (!File.Exists(Key))
					{
						return new CertificateLoadResult(CertificateError.KeyNotFound);
					}

					try
					{
						var pki = new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo();
						pki.Load(Key, Password ?? "");
						chain.LeafCertificate.Associate(pki, false);
					}
					catch (Exception ex)
					{
						return new CertificateLoadResult(CertificateError.KeyLoadFailed, ex);
					}
				}

				if (options.RequirePrivateKey && !chain.LeafCertificate.HasPrivateKey())
				{
					return new CertificateLoadResult(CertificateError.NoPrivateKey);
				}

				selector = selector ?? options.Selector;
				// Unlike the store path there is no default selector; with none given the single
				// loaded chain is returned as-is.
				var pickedChain = selector == null ? chain : selector(this, new[] { chain });

				if (pickedChain == null)
				{
					return new CertificateLoadResult(CertificateError.CertificateNotFound);
				}

				success = true;
				return new CertificateLoadResult(pickedChain);
			}
			finally
			{
				if (!success)
				{
					chain?.Dispose();
				}
			}
		}

		/// <summary>
		/// Tries the format implied by the extension first; on failure or an unknown extension it
		/// falls through to every remaining format. If all fail, the first extension-based error is
		/// rethrown in preference to the last one.
		/// </summary>
		private CertificateChain LoadFromDiskInner(CertificateOptions options)
		{
			bool canBePfx = true, canBeP7b = true, canBeDer = true;
			Exception throwLater = null;
			string ext = (Path.GetExtension(Location) ?? "").ToLowerInvariant();
			CertificateChain chain;
			switch (ext)
			{
				case ".pfx":
				case ".p12":
					try
					{
						chain = CertificateChain.LoadPfx(Location, Password ?? "", options.PfxLoadingKeySet);
					}
					catch (Exception ex)
					{
						throwLater = ex;
						canBePfx = false;
						// Marks this format as already tried so the fallback does not repeat it.
						goto default;
					}
					break;

				case ".p7b":
					try
					{
						chain = CertificateChain.LoadP7b(Location);
					}
					catch (Exception ex)
					{
						throwLater = ex;
						canBeP7b = false;
						goto default;
					}
					break;

				case ".crt":
				case ".cer":
				case ".der":
					try
					{
						chain = CertificateChain.LoadDer(Location);
					}
					catch (Exception ex)
					{
						throwLater = ex;
						canBeDer = false;
						goto default;
					}
					break;

				default:
					if (canBePfx)
						try
						{
							chain = CertificateChain.LoadPfx(Location, Password ?? "", options.PfxLoadingKeySet);
							break;
						}
						catch
						{
						}
					if (canBeP7b)
						try
						{
							chain = CertificateChain.LoadP7b(Location);
							break;
						}
						catch
						{
						}
					if (canBeDer)
						try
						{
							chain = CertificateChain.LoadDer(Location);
							break;
						}
						catch
						{
						}
					try
					{
						var singleCert = Certificate.LoadDer(Location);
						// A self-signed certificate forms a chain on its own; any other
						// certificate gets its chain built.
						if (singleCert.GetIssuer().Equals(singleCert.GetSubject()))
						{
							chain = new CertificateChain(new[] { singleCert });
						}
						else
						{
							chain = CertificateChain.BuildFrom(singleCert);
						}
					}
					catch (Exception ex)
					{
						// Rethrows with the original stack trace; the following throw is only
						// reached if that call returned.
						ExceptionDispatchInfo.Throw(throwLater ?? ex);
						throw;
					}
					break;
			}
			return chain;
		}

		/// <summary>
		///  Gets the unprocessed URI from which this object was parsed.
		/// </summary>
		/// <returns>The value of <see cref="Uri"/>.</returns>
		public override string ToString()
		{
			return this.Uri;
		}

		/// <summary>
		/// Gets a selector that picks certificate with the latest Not Before value.
		/// </summary>
		public static readonly CertificateSelector DefaultSelector = (uri, list) =>
		{
			if (list == null || list.Count == 0) return null;
			if (list.Count == 1) return list[0];
			// Local time, which is also used for the 48-hour margin.
			var now = DateTime.Now;
			var minExpiration = now.AddHours(48);
			Func<Certificate, bool> certAvailable = (cert) =>
			{
				return cert.GetEffectiveDate() <= now && cert.GetExpirationDate() > minExpiration;
			};
			var prev = list[0];
			for (int i = 1; i < list.Count; i++)
			{
				var newLeaf = list[i].LeafCertificate;
				var prevLeaf = prev.LeafCertificate;
				if (newLeaf.IsTimeValid())
				{
					if (!prevLeaf.IsTimeValid())
					{
						prev = list[i];
						continue;
					}
				}
				else
				{
					if (prevLeaf.IsTimeValid())
					{
						continue;
					}
				}
				if (certAvailable(newLeaf))
				{
					if (!certAvailable(prevLeaf))
					{
						prev = list[i];
						continue;
					}
				}
				else
				{
					if (certAvailable(prevLeaf))
					{
						continue;
					}
				}
				if (newLeaf.GetEffectiveDate() > prevLeaf.GetEffectiveDate())
				{
					prev = list[i];
				}
			}
			return prev;
		};
	}
}
