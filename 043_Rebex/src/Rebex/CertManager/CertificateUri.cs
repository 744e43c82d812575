using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Certificate = przdo.vvfjp;
using CertificateStore = przdo.nlulb;
using CertificateStorePath = tzguv.StorePath;
using PrivateKeyInfo = przdo.bbaen;

namespace Rebex.CertManager
{
	/// <summary>
	/// Provides certificate location and search parameters as specified by the certificate URI.
	/// </summary>
	public class CertificateUri
	{
		private const string CertStorePrefix = "cert:";

		/// <summary>
		/// Gets the original URI string.
		/// </summary>
		/// <value>The original URI string.</value>
		public string OriginalString
		{
			get
			{
				return originalString;
			}
		}

		/// <summary>
		/// Gets the original, unprocessed value of the certificate location (file path or cert store location).
		/// </summary>
		/// <value>The original, unprocessed value of the certificate location (file path or cert store location).</value>
		public string OriginalLocation
		{
			get
			{
				return originalLocation;
			}
		}

		/// <summary>
		/// Gets the certificate location type (certificate store or a file).
		/// </summary>
		/// <value>The certificate location type (certificate store or a file).</value>
		public LocationType LocationType
		{
			get
			{
				return locationType;
			}
		}

		/// <summary>
		/// Gets the certificate file path or the certificate store identifier.
		/// </summary>
		/// <value>The certificate file path or a certificate store identifier</value>
		public string Location
		{
			get
			{
				return location;
			}
		}

		/// <summary>
		/// Gets the key file path.
		/// </summary>
		/// <value>The key file path.</value>
		public string KeyPath
		{
			get
			{
				return keyPath;
			}
		}

		/// <summary>
		/// Gets the certificate or key password.
		/// </summary>
		/// <value>The certificate or key password.</value>
		public string Password
		{
			get
			{
				return password;
			}
		}

		/// <summary>
		/// Gets the certificate store location.
		/// </summary>
		/// <value>The certificate store location.</value>
		public CertificateStoreLocation StoreLocation
		{
			get
			{
				return storeLocation;
			}
		}

		/// <summary>
		/// Gets the certificate store name.
		/// </summary>
		/// <value>The certificate store name.</value>
		public string StoreName
		{
			get
			{
				return storeName;
			}
		}

		/// <summary>
		/// Gets the subject name or thumbprint the certificate must match, or "*" if any certificate from the store matches.
		/// </summary>
		/// <value>The subject name or thumbprint the certificate must match.</value>
		public string Subject
		{
			get
			{
				return subject;
			}
		}

		/// <summary>
		/// Gets the certificate thumbprint the certificate must match.
		/// </summary>
		/// <value>The certificate thumbprint the certificate must match.</value>
		public string Thumbprint
		{
			get
			{
				return thumbprint;
			}
		}

		/// <summary>
		/// Gets the certificate CA thumbprint the certificate must match.
		/// </summary>
		/// <value>The certificate CA thumbprint the certificate must match.</value>
		public string CAThumbprint
		{
			get
			{
				return caThumbprint;
			}
		}

		/// <summary>
		/// Gets the required root certificate thumbprint the certificate must match.
		/// </summary>
		/// <value>The required root certificate thumbprint the certificate must match.</value>
		public string RootThumbprint
		{
			get
			{
				return rootThumbprint;
			}
		}

		/// <summary>
		/// Gets a collection of all other uri parameters.
		/// </summary>
		/// <value>The collection of all other uri parameters.</value>
		public List<CertificateUriParameter> OtherParameters
		{
			get
			{
				return otherParameters;
			}
		}

		private readonly Dictionary<string, string> parameters;
		private readonly string originalString;
		private readonly string originalLocation;
		private readonly LocationType locationType;
		private readonly string location;
		private readonly string keyPath;
		private readonly string password;
		private readonly CertificateStoreLocation storeLocation;
		private readonly string storeName;
		private readonly string subject;
		private readonly string thumbprint;
		private readonly string caThumbprint;
		private readonly string rootThumbprint;
		private readonly List<CertificateUriParameter> otherParameters = new List<CertificateUriParameter>();

		private static readonly string[] FileParameterNames = new string[]
		{
			"Key",
			"Password",
			"pwd"
		};

		private static readonly string[] StoreParameterNames = new string[]
		{
			"Thumbprint",
			"CA",
			"Root"
		};

		private CertificateUri(string uri, CertificateUriParameterList parameterList, Dictionary<string, string> parameterValues, string baseDirectory)
		{
			this.parameters = parameterValues;
			this.originalString = uri;
			this.originalLocation = parameterList[0].Value;
			string[] knownNames;
			if (this.OriginalLocation.StartsWithIgnoreCase(CertStorePrefix))
			{
				this.locationType = LocationType.CertificateStore;
				this.location = this.OriginalLocation.Substring(CertStorePrefix.Length);
				ValueTuple<CertificateStoreLocation, string, string> storePath = CertificateStorePath.Parse(this.Location);
				this.storeLocation = storePath.Item1;
				this.storeName = storePath.Item2;
				this.subject = storePath.Item3;
			}
			else
			{
				this.locationType = LocationType.FileSystem;
				if (string.IsNullOrEmpty(baseDirectory))
				{
					this.location = Path.GetFullPath(this.OriginalLocation);
				}
				else
				{
					// Relative file paths resolve against baseDirectory when one is given,
					// otherwise against the process's current directory.
					this.location = Path.GetFullPath(Path.Combine(baseDirectory, this.OriginalLocation));
				}
			}
			// Store locators accept only Thumbprint, CA and Root, and file locators accept only
			// Key, Password and pwd. The fields below are still set for either kind, but a name
			// outside its kind's list also goes into OtherParameters.
			knownNames = ((this.LocationType == LocationType.CertificateStore) ? StoreParameterNames : FileParameterNames);
			for (int i = 1; i < parameterList.Count; i++)
			{
				string name = parameterList[i].Name;
				if (name.EqualsIgnoreCase("Key"))
				{
					this.keyPath = parameterList[i].Value;
				}
				else if (name.EqualsIgnoreCase("Password") || name.EqualsIgnoreCase("pwd"))
				{
					this.password = parameterList[i].Value;
				}
				else if (name.EqualsIgnoreCase("Thumbprint"))
				{
					this.thumbprint = parameterList[i].Value;
				}
				else if (name.EqualsIgnoreCase("CA"))
				{
					this.caThumbprint = parameterList[i].Value;
				}
				else if (name.EqualsIgnoreCase("Root"))
				{
					this.rootThumbprint = parameterList[i].Value;
				}
				if (!knownNames.ContainsIgnoreCase(name))
				{
					this.OtherParameters.Add(parameterList[i]);
				}
			}
			// The key path is resolved the same way as the certificate path. The early return only
			// skips the baseDirectory branch.
			if (!string.IsNullOrEmpty(this.KeyPath))
			{
				if (string.IsNullOrEmpty(baseDirectory))
				{
					this.keyPath = Path.GetFullPath(this.KeyPath);
					return;
				}
				this.keyPath = Path.GetFullPath(Path.Combine(baseDirectory, this.KeyPath));
			}
		}

		/// <summary>
		/// Gets the value of the parameter specified by a parameter name.
		/// </summary>
		/// <param name="parameterName">Case-insensitive parameter name.</param>
		/// <returns>Parameter value or <c>null</c> it the parameter is missing.</returns>
		/// <value>The value of the parameter specified by a parameter name.</value>
		/// <example>
		/// var uri = CertificateUri.Parse("cert:LocalMachine/my/*;CA=..."); 
		/// Console.WriteLine(uri["ca"]); 
		/// </example>
		public string this[string parameterName]
		{
			get
			{
				string value;
				if (parameters.TryGetValue(parameterName, out value))
				{
					return value;
				}
				return null;
			}
		}

		/// <summary>
		/// Parses the specified certificate URI.
		/// </summary>
		/// <param name="uri">The URI string.</param>
		/// <param name="parameters">Parameters used to influence certificate URI parsing.</param>
		/// <returns>Parsed certificate URI.</returns>
		/// <exception cref="ArgumentNullException">uri is <c>null</c>.</exception>
		/// <exception cref="CertificateUriException">Failed to parse the URI string. Corresponding <see cref="CertificateError" /> value is in <see cref="CertificateUriException.Error" />.</exception>
		public static CertificateUri Parse(string uri, CertificateUriParameters parameters = null)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}
			CertificateUri result;
			ParameterStringParser.ParseError parseError;
			int? errorPosition;
			CertificateError error = CertificateUri.TryParseCore(uri, parameters, out result, out parseError, out errorPosition);
			if (error != CertificateError.None)
			{
				throw new CertificateUriException(uri, error, null, parseError, errorPosition);
			}
			return result;
		}

		/// <summary>
		/// Tries to parse the specified certificate URI.
		/// </summary>
		/// <param name="uri">The URI string.</param>
		/// <param name="result">Parsed certificate URI or <c>null</c> if parsing failed.</param>
		/// <param name="parameters">Parameters used to influence certificate URI parsing.</param>
		/// <returns>
		///   <c>true</c> if the URI was successfully parsed; <c>false</c> otherwise.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public static bool TryParse(string uri, out CertificateUri result, CertificateUriParameters parameters = null)
		{
			try
			{
				ParameterStringParser.ParseError parseError;
				int? errorPosition;
				// Any exception, including one from the variable resolver, turns into false with a
				// null result.
				return CertificateUri.TryParseCore(uri, parameters, out result, out parseError, out errorPosition) == CertificateError.None;
			}
			catch
			{
				result = null;
				return false;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private static CertificateError TryParseCore(string uri, CertificateUriParameters parameters, out CertificateUri result, out ParameterStringParser.ParseError parseError, out int? errorPosition)
		{
			result = null;
			parseError = ParameterStringParser.ParseError.None;
			errorPosition = null;
			if (uri == null)
			{
				return CertificateError.UnparsableUri;
			}
			// Passing true here makes parts[0] the location with an empty name, and every later
			// part a named parameter.
			CertificateUriParameterList parts = ParameterStringParser.Parse(uri, out parseError, out errorPosition, true, parameters != null && parameters.UseUriRules, (parameters != null) ? parameters.ResolveVariable : null);
			if (parseError != ParameterStringParser.ParseError.None || parts == null || parts.Count == 0)
			{
				return CertificateError.UnparsableUri;
			}
			// A location that is empty or only whitespace is rejected. A nonempty name on part 0
			// can only come from outside the empty-pairs path.
			if (parts[0].Name != string.Empty || string.IsNullOrWhiteSpace(parts[0].Value))
			{
				return CertificateError.UnparsableUri;
			}
			// Parameter names are compared ignoring case, so "Key" and "key" together count as a
			// duplicate. The indexer lookups ignore case too.
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			for (int i = 1; i < parts.Count; i++)
			{
				if (values.ContainsKey(parts[i].Name))
				{
					return CertificateError.UriContainsDuplicateParameters;
				}
				values.Add(parts[i].Name, parts[i].Value);
			}
			CertificateUri certificateUri = new CertificateUri(uri, parts, values, (parameters != null) ? parameters.BaseDirectory : null);
			if (certificateUri.LocationType == LocationType.CertificateStore)
			{
				// The default store location value is treated as "not parsed", so a store locator
				// must name an actual location.
				if (certificateUri.StoreLocation == default(CertificateStoreLocation))
				{
					return CertificateError.InvalidStoreLocation;
				}
				if (string.IsNullOrEmpty(certificateUri.Subject))
				{
					return CertificateError.UnparsableUri;
				}
			}
			// Unknown parameters are checked against the defaults when no parameters are passed,
			// so the default AllowUnknownParameters setting decides.
			parameters = (parameters ?? CertificateUriParameters.Default);
			if (!parameters.AllowUnknownParameters && certificateUri.OtherParameters.Count > 0)
			{
				return CertificateError.UriContainsNotAllowedParameters;
			}
			result = certificateUri;
			return CertificateError.None;
		}

		/// <summary>
		/// Loads the certificate represented by this URI with the specified load parameters.
		/// </summary>
		/// <param name="parameters">Parameters used to influence certificate loading.</param>
		/// <returns>Loaded certificate.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="parameters" /> contains one or more <c>null</c> values that cannot be <c>null</c>.</exception>
		/// <exception cref="CertificateUriException">Failed to load the certificate. Corresponding <see cref="CertificateError" /> value is in <see cref="CertificateUriException.Error" />.</exception>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public CertificateChain Load(CertificateUriParameters parameters = null)
		{
			return this.LoadCore(parameters, null);
		}

		/// <summary>
		/// Loads the certificate represented by this URI with the specified select method.
		/// </summary>
		/// <param name="selectMethod">Method that selects a certificate from the list. The parameter is required only for certstore URIs.</param>
		/// <returns>Loaded certificate.</returns>
		/// <exception cref="CertificateUriException">Failed to load the certificate. Corresponding <see cref="CertificateError" /> value is in <see cref="CertificateUriException.Error" />.</exception>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public CertificateChain Load(CertificateSelectMethod selectMethod)
		{
			return this.LoadCore(null, selectMethod);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		internal CertificateChain LoadCore(CertificateUriParameters parameters, CertificateSelectMethod selectMethod)
		{
			CertificateLoadOperation operation = this.LoadCertificate(parameters, selectMethod);
			if (operation.Error != CertificateError.None)
			{
				throw new CertificateUriException(this.OriginalString, operation.Error, operation.InnerException, ParameterStringParser.ParseError.None, null);
			}
			return operation.Certificate;
		}

		/// <summary>
		/// Tries to load the certificate specified by this URI with the specified load parameters.
		/// </summary>
		/// <param name="certificate">Loaded certificate or <c>null</c> if an error occured.</param>
		/// <param name="parameters">Parameters used to influence certificate loading.</param>
		/// <returns><c>true</c> if the certificate was successfully loaded; <c>false</c> otherwise.
		/// Failure reason can be determined using the <see cref="TryLoad(out CertificateChain, out CertificateLoadResult, CertificateUriParameters)" /> method.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="parameters" /> contains one or more <c>null</c> values that cannot be <c>null</c>.</exception>
		public bool TryLoad(out CertificateChain certificate, CertificateUriParameters parameters = null)
		{
			return this.TryLoadCore(out certificate, parameters, null).Error == CertificateError.None;
		}

		/// <summary>
		/// Tries to load the certificate specified by this URI with the specified select method.
		/// </summary>
		/// <param name="certificate">Loaded certificate or <c>null</c> if an error occured.</param>
		/// <param name="selectMethod">Method that selects a certificate from the list. The parameter is required only for certstore URIs.</param>
		/// <returns><c>true</c> if the certificate was successfully loaded; <c>false</c> otherwise.
		/// Failure reason can be determined using the <see cref="TryLoad(out CertificateChain, out CertificateLoadResult, CertificateUriParameters)" /> method.</returns>
		public bool TryLoad(out CertificateChain certificate, CertificateSelectMethod selectMethod)
		{
			return this.TryLoadCore(out certificate, null, selectMethod).Error == CertificateError.None;
		}

		/// <summary>
		/// Tries to load the certificate specified by this URI with the specified load parameters
		/// and outputs the operation error, if any.
		/// </summary>
		/// <param name="certificate">Loaded certificate or <c>null</c> if an error occured.</param>
		/// <param name="error">Operation error, if an error occured.</param>
		/// <param name="parameters">Parameters used to influence certificate loading.</param>
		/// <returns><c>true</c> if the certificate was successfully loaded; <c>false</c> otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="parameters" /> contains one or more <c>null</c> values that cannot be <c>null</c>.</exception>
		public bool TryLoad(out CertificateChain certificate, out CertificateLoadResult error, CertificateUriParameters parameters = null)
		{
			error = this.TryLoadCore(out certificate, parameters, null);
			return error.Error == CertificateError.None;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		internal CertificateLoadResult TryLoadCore(out CertificateChain certificate, CertificateUriParameters parameters, CertificateSelectMethod selectMethod)
		{
			try
			{
				CertificateLoadOperation operation = this.LoadCertificate(parameters, selectMethod);
				if (operation.Error == CertificateError.None)
				{
					certificate = operation.Certificate;
					return default(CertificateLoadResult);
				}
				certificate = null;
				return new CertificateLoadResult(this.OriginalString, operation.Error, null);
			}
			catch (Exception ex)
			{
				certificate = null;
				return new CertificateLoadResult(this.OriginalString, CertificateError.Other, ex);
			}
		}

		internal CertificateLoadOperation LoadCertificate(CertificateUriParameters parameters, CertificateSelectMethod selectMethod)
		{
			if (this.LocationType == LocationType.CertificateStore)
			{
				return this.LoadFromStore(parameters ?? CertificateUriParameters.Default, selectMethod);
			}
			return this.LoadFromFile(parameters ?? CertificateUriParameters.Default, selectMethod);
		}

		/// <summary>
		/// The default method for selecting a certificate from the filtered list.
		/// </summary>
		public static readonly CertificateSelectMethod DefaultSelectMethod = new CertificateSelectMethod((CertificateUri uri, IList<CertificateChain> chains) =>
			{
				// Local time is used. limit is 48 hours ahead, so a certificate that expires at
				// now+47h loses to one that expires at now+49h.
				DateTime now = DateTime.Now;
				DateTime limit = now.AddHours(48.0);
				Func<Certificate, bool> isValidLongEnough = new Func<Certificate, bool>((Certificate certificate) => certificate.omyjr() <= now && certificate.qyktv() > limit);
				if (chains == null || chains.Count == 0)
				{
					return null;
				}
				// With a single candidate it is returned without checking validity.
				if (chains.Count == 1)
				{
					return chains[0];
				}
				CertificateChain best = chains[0];
				for (int j = 1; j < chains.Count; j++)
				{
					Certificate candidate = chains[j].LeafCertificate;
					Certificate current = best.LeafCertificate;
					// Preference order: currently valid first, then valid for more than 48 more
					// hours, then the latest effective date. On a full tie the earlier chain in
					// the list is kept.
					if (candidate.qgijx() != current.qgijx())
					{
						if (candidate.qgijx())
						{
							best = chains[j];
						}
						continue;
					}
					bool candidateLasts = isValidLongEnough(candidate);
					bool currentLasts = isValidLongEnough(current);
					if (candidateLasts != currentLasts)
					{
						if (candidateLasts)
						{
							best = chains[j];
						}
						continue;
					}
					if (candidate.omyjr() > current.omyjr())
					{
						best = chains[j];
					}
				}
				return best;
			});

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private CertificateLoadOperation LoadFromStore(CertificateUriParameters parameters, CertificateSelectMethod selectMethod)
		{
			CertificateStore store = null;
			try
			{
				try
				{
					store = new CertificateStore(this.StoreName, this.StoreLocation, CertificateStoreOpenFlags.ReadOnly);
				}
				catch (Exception ex)
				{
					return new CertificateLoadOperation(CertificateError.CannotOpenStore, ex);
				}
				Certificate[] certificates;
				try
				{
					certificates = store.fhond(CertificateFindOptions.None);
				}
				catch (Exception ex)
				{
					return new CertificateLoadOperation(CertificateError.CannotSearchInStore, ex);
				}
				Exception matchError = null;
				List<Certificate> matches = new List<Certificate>();
				for (int i = 0; i < certificates.Length; i++)
				{
					Certificate certificate = certificates[i];
					string certificateThumbprint = null;
					try
					{
						// The CA filter compares the issuer common name, not a hash, despite its
						// name; the Root filter below takes the root's thumbprint or name.
						if (!string.IsNullOrEmpty(this.CAThumbprint) && !this.CAThumbprint.EqualsIgnoreCase(certificate.nmoql().zurii()))
						{
							continue;
						}
						// The thumbprint is cached here so the subject check below does not read
						// it twice.
						if (!string.IsNullOrEmpty(this.Thumbprint) && !this.Thumbprint.EqualsIgnoreCase(certificateThumbprint = certificate.mnfjg))
						{
							continue;
						}
						if (this.Subject == "*")
						{
							matches.Add(certificate);
						}
						else
						{
							// A 40-character hex subject is matched as a thumbprint. If that
							// fails, it is still tried as a common name and as a DNS name.
							if (this.Subject.IsThumbprint() && this.Subject.EqualsIgnoreCase(certificateThumbprint ?? certificate.mnfjg))
							{
								matches.Add(certificate);
							}
							else
							{
								if (!this.Subject.EqualsIgnoreCase(certificate.wkjrn()))
								{
									string[] names = certificate.wjbuq();
									int n = 0;
									while (n < names.Length)
									{
										string name = names[n];
										if (!this.Subject.EqualsIgnoreCase(name))
										{
											n++;
											continue;
										}
										matches.Add(certificate);
										break;
									}
								}
								else
								{
									matches.Add(certificate);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Only the last matching exception is kept, and it is reported only when
						// nothing matched at all.
						matchError = ex;
					}
				}
				if (matches.Count == 0)
				{
					if (matchError != null)
					{
						return new CertificateLoadOperation(CertificateError.CertificateCorruptedOrUnsupported, matchError);
					}
					return new CertificateLoadOperation(CertificateError.CertificateNotFound, null);
				}
				else
				{
					if (parameters.RequirePrivateKey)
					{
						for (int j = 0; j < matches.Count; j++)
						{
							if (!matches[j].xpxvs())
							{
								matches[j].Dispose();
								// j-- undoes the index step after RemoveAt, so the next element is
								// not skipped.
								matches.RemoveAt(j--);
							}
						}
						if (matches.Count == 0)
						{
							return new CertificateLoadOperation(CertificateError.NoPrivateKey, null);
						}
					}
					Exception buildError = null;
					List<CertificateChain> chains = new List<CertificateChain>(matches.Count);
					for (int k = 0; k < matches.Count; k++)
					{
						try
						{
							CertificateChain chain = CertificateChain.BuildFrom(matches[k]);
							if (!(chain == null) && !(chain.LeafCertificate == null))
							{
								// The key is checked again on the built chain's leaf, because the
								// chain may hold a different certificate instance.
								if (!parameters.RequirePrivateKey || chain.LeafCertificate.xpxvs())
								{
									chains.Add(chain);
								}
							}
						}
						catch (Exception ex2)
						{
							buildError = ex2;
						}
					}
					if (chains.Count == 0)
					{
						return new CertificateLoadOperation(CertificateError.CannotBuildChain, buildError);
					}
					if (!string.IsNullOrEmpty(this.RootThumbprint))
					{
						for (int l = 0; l < chains.Count; l++)
						{
							Certificate root = chains[l].RootCertificate;
							if (root == null
								|| (!this.RootThumbprint.EqualsIgnoreCase(root.mnfjg)
									&& !this.RootThumbprint.EqualsIgnoreCase(root.wkjrn())))
							{
								chains[l].Dispose();
								// l-- keeps the scan on the element that shifted into this slot.
								chains.RemoveAt(l--);
							}
						}
					}
					if (chains.Count == 0)
					{
						return new CertificateLoadOperation(CertificateError.CertificateNotFound, null);
					}
					// The explicit selectMethod takes precedence over the parameters' one, which
					// takes precedence over the default. The chains that were not selected are not
					// disposed here.
					CertificateChain selected = (selectMethod ?? parameters.SelectMethod ?? CertificateUri.DefaultSelectMethod).Invoke(this, chains);
					if (selected == null)
					{
						return new CertificateLoadOperation(CertificateError.CertificateNotFound, null);
					}
					if (selected.LeafCertificate == null)
					{
						return new CertificateLoadOperation(CertificateError.EmptyChain, null);
					}
					if (parameters.RequirePrivateKey && !selected.LeafCertificate.xpxvs())
					{
						return new CertificateLoadOperation(CertificateError.NoPrivateKey, null);
					}
					return new CertificateLoadOperation(selected);
				}
			}
			finally
			{
				// The store is disposed on every path, including the early returns.
				if (store != null)
				{
					store.Dispose();
				}
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private CertificateLoadOperation LoadFromFile(CertificateUriParameters parameters, CertificateSelectMethod selectMethod)
		{
			bool loaded = false;
			CertificateChain chain = null;
			CertificateLoadOperation result;
			try
			{
				if (!File.Exists(this.Location))
				{
					result = new CertificateLoadOperation(CertificateError.CertificateNotFound, null);
				}
				else
				{
					try
					{
						// An exception from loading maps to CertificateLoadFailed. The not-found
						// case is decided earlier by File.Exists.
						chain = this.LoadChainFile(parameters);
					}
					catch (Exception ex)
					{
						return new CertificateLoadOperation(CertificateError.CerificateLoadFailed, ex);
					}
					if (chain.LeafCertificate == null)
					{
						result = new CertificateLoadOperation(CertificateError.EmptyChain, null);
					}
					else
					{
						if (!string.IsNullOrEmpty(this.KeyPath))
						{
							if (!File.Exists(this.KeyPath))
							{
								return new CertificateLoadOperation(CertificateError.KeyNotFound, null);
							}
							try
							{
								PrivateKeyInfo privateKey = new PrivateKeyInfo();
								// A missing password is passed as an empty string to the key
								// loader.
								privateKey.gzuvl(this.KeyPath, this.Password ?? "");
								chain.LeafCertificate.tnbtf(privateKey, false);
							}
							catch (Exception ex)
							{
								return new CertificateLoadOperation(CertificateError.KeyLoadFailed, ex);
							}
						}
						if (parameters.RequirePrivateKey && !chain.LeafCertificate.xpxvs())
						{
							result = new CertificateLoadOperation(CertificateError.NoPrivateKey, null);
						}
						else
						{
							// With no select method the single chain is used directly. The default
							// selector is never applied to files.
							CertificateChain selected = ((selectMethod ?? parameters.SelectMethod) == null) ? chain : (selectMethod ?? parameters.SelectMethod).Invoke(this, new CertificateChain[]
								{
									chain
								});
							if (selected == null)
							{
								result = new CertificateLoadOperation(CertificateError.CertificateNotFound, null);
							}
							else
							{
								loaded = true;
								result = new CertificateLoadOperation(selected);
							}
						}
					}
				}
			}
			finally
			{
				// The chain is disposed on every failure path, including the early returns, and is
				// kept only when it is handed back.
				if (!loaded && chain != null)
				{
					chain.Dispose();
				}
			}
			return result;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private CertificateChain LoadChainFile(CertificateUriParameters parameters)
		{
			bool tryPfx = true;
			bool tryP7b = true;
			bool tryDer = true;
			Exception error = null;
			// The extension picks which loader is tried first. That loader is then skipped in the
			// fallbacks below, and its exception is kept so it can be reported.
			string extension = (Path.GetExtension(this.Location) ?? "").ToLowerInvariant();
			switch (extension)
			{
			case ".pfx":
			case ".p12":
				try
				{
					return CertificateChain.LoadPfx(this.Location, this.Password ?? "", parameters.KeySetOptions);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				tryPfx = false;
				break;
			case ".p7b":
				try
				{
					return CertificateChain.LoadPkcs7(this.Location);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				tryP7b = false;
				break;
			case ".crt":
			case ".cer":
			case ".der":
				try
				{
					return CertificateChain.BuildFromFile(this.Location);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				tryDer = false;
				break;
			}
			if (tryPfx)
			{
				try
				{
					return CertificateChain.LoadPfx(this.Location, this.Password ?? "", parameters.KeySetOptions);
				}
				catch
				{
				}
			}
			if (tryP7b)
			{
				try
				{
					return CertificateChain.LoadPkcs7(this.Location);
				}
				catch
				{
				}
			}
			if (tryDer)
			{
				try
				{
					return CertificateChain.BuildFromFile(this.Location);
				}
				catch
				{
				}
			}
			// As a last resort a single DER certificate is loaded. A self-issued one becomes a
			// one-element chain, and any other is built into a chain.
			try
			{
				Certificate certificate = Certificate.aetsb(this.Location);
				if (certificate.nmoql().Equals(certificate.yxket()))
				{
					return new CertificateChain(new Certificate[]
					{
						certificate
					});
				}
				return CertificateChain.BuildFrom(certificate);
			}
			catch (Exception ex)
			{
				// This rethrows the error from the format the extension asked for, if there was
				// one, with its original stack. The throw after it is never reached, but the
				// compiler needs it.
				ExceptionDispatchInfo.Throw(error ?? ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the original URI string.
		/// </summary>
		/// <returns>The original URI string.</returns>
		public override string ToString()
		{
			return this.OriginalString;
		}
	}
	internal static class StringExtensions
	{
		internal static bool EqualsIgnoreCase(this string value, string other)
		{
			return value.Equals(other, StringComparison.OrdinalIgnoreCase);
		}

		internal static bool StartsWithIgnoreCase(this string value, string prefix)
		{
			return value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
		}

		internal static bool IsThumbprint(this string value)
		{
			// Forty hex characters match the length of a SHA-1 thumbprint in hex.
			return value.Length == 40 && value.IsHex();
		}

		internal static bool IsHex(this string value)
		{
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if ((c < '0' || c > '9') && (c < 'A' || c > 'F') && (c < 'a' || c > 'f'))
				{
					return false;
				}
			}
			return true;
		}

		internal static bool ContainsIgnoreCase(this IList<string> values, string value)
		{
			for (int i = 0; i < values.Count; i++)
			{
				if (values[i].EqualsIgnoreCase(value))
				{
					return true;
				}
			}
			return false;
		}
	}
	/// <summary>
	/// Represents a single certificate URI parameter.
	/// </summary>
	public struct CertificateUriParameter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateUriParameter" /> struct.
		/// </summary>
		/// <param name="name">The certificate URI parameter name.</param>
		/// <param name="value">The certificate URI parameter value.</param>
		public CertificateUriParameter(string name, string value)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// Gets the certificate URI parameter name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Gets the certificate URI parameter value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
		{
			get
			{
				return this.value;
			}
		}

		private string name;

		private string value;

		/// <summary>
		/// Returns a string that represents the current <see cref="CertificateUriParameter" /> object.
		/// </summary>
		/// <returns><see cref="T:System.String" /> containing the name and value of this certificate URI parameter.</returns>
		public override string ToString()
		{
			return string.Format("{0}={1}", this.name, this.value);
		}
	}

	public class CertificateUriParameterList : List<CertificateUriParameter>
	{
	}

	/// <summary>
	/// Represents a certificate URI together with the parameters used to load its certificate.
	/// </summary>
	public class CertificateUriSource
	{
		/// <summary>
		/// Gets the certificate URI with default parameters.
		/// </summary>
		/// <value>The uri.</value>
		public CertificateUri Uri
		{
			get
			{
				return uri;
			}
		}

		internal CertificateUriParameters Parameters
		{
			get
			{
				return parameters;
			}
		}

		/// <summary>
		/// Gets or sets a causing certificate when a certificate is being replaced due to an error loading the current certificate.
		/// </summary>
		/// <value>A causing certificate when a certificate is being replaced due to an error loading the current certificate.</value>
		public CertificateChain CausingCertificate
		{
			get
			{
				return causingCertificate;
			}
			internal set
			{
				causingCertificate = value;
			}
		}

		/// <summary>
		/// Gets or sets a method that is used for selecting a certificate from the filtered list.
		/// </summary>
		/// <value>A method that is used for selecting a certificate from the filtered list.</value>
		/// <remarks>The parameter is required only for certstore URIs.</remarks>
		public CertificateSelectMethod SelectMethod
		{
			get
			{
				return this.Parameters.SelectMethod;
			}
			set
			{
				this.Parameters.SelectMethod = value;
			}
		}

		/// <summary>
		/// Gets or sets an action to execute when a new certificate is obtained.
		/// <para>Any exceptions in the action are ignored.</para>
		/// </summary>
		/// <value>The action to execute when a new certificate is obtained.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public Action<CertificateReplacement> CertificateObtained;

		internal CertificateUriSource(CertificateUri uri, CertificateUriParameters parameters)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}
			this.uri = uri;
			// The parameters are cloned so that setting SelectMethod here does not change the
			// caller's object. Null means fresh defaults.
			this.parameters = ((parameters != null) ? parameters.Clone() : new CertificateUriParameters());
		}

		private readonly CertificateUri uri;

		private readonly CertificateUriParameters parameters;

		private CertificateChain causingCertificate;

		/// <summary>
		/// Returns the original URI string.
		/// </summary>
		/// <returns>The original URI string.</returns>
		public override string ToString()
		{
			return this.Uri.ToString();
		}
	}

	/// <summary>
	/// Represents the outcome of a single certificate loading operation.
	/// </summary>
	internal struct CertificateLoadOperation
	{
		/// <summary>
		/// Operation error.
		/// </summary>
		public CertificateError Error;

		/// <summary>
		/// Inner exception.
		/// </summary>
		public Exception InnerException;

		/// <summary>
		/// Loaded certificate.
		/// </summary>
		public CertificateChain Certificate;

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateLoadOperation" /> structure.
		/// </summary>
		/// <param name="error">The operation error.</param>
		/// <param name="innerException">Inner exception.</param>
		public CertificateLoadOperation(CertificateError error, Exception innerException = null) : this(error, innerException, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateLoadOperation" /> structure.
		/// </summary>
		/// <param name="certificate">Loaded certificate.</param>
		public CertificateLoadOperation(CertificateChain certificate) : this(CertificateError.None, null, certificate)
		{
		}

		private CertificateLoadOperation(CertificateError error, Exception innerException, CertificateChain certificate)
		{
			this.Error = error;
			this.InnerException = innerException;
			this.Certificate = certificate;
		}
	}

	/// <summary>
	/// Represents a single certificate replacement operation.
	/// </summary>
	public struct CertificateReplacement
	{
		/// <summary>
		/// Certificate URI the loaded certificate belongs to.
		/// </summary>
		public CertificateUriSource Uri;

		/// <summary>
		/// Loaded certificate.
		/// </summary>
		public CertificateChain NewValue;

		/// <summary>
		/// Replaced certificate.
		/// </summary>
		public CertificateChain OldValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="CertificateReplacement" /> structure.
		/// </summary>
		/// <param name="uri">The certificate uri.</param>
		/// <param name="newValue">The new certificate.</param>
		/// <param name="oldValue">The replaced certificate.</param>
		public CertificateReplacement(CertificateUriSource uri, CertificateChain newValue, CertificateChain oldValue)
		{
			this.Uri = uri;
			this.NewValue = newValue;
			this.OldValue = oldValue;
		}
	}

	/// <summary>
	/// Provides means for parsing and splitting an URI string into tokens.
	/// </summary>
	public class ParameterStringParser
	{
		private readonly string input;

		private readonly CertificateUriParameterList pairs;

		private readonly VariableResolver variableResolver;

		private readonly StringBuilder buffer;

		private ParameterStringParser.ParserState state;

		private int position;

		private int? errorPosition;

		private ParameterStringParser.ParseError error;

		/// <summary>
		/// Specifies the standard error codes.
		/// </summary>
		public enum ParseError
		{
			/// <summary>
			///  No error.
			///</summary>
			None,
			/// <summary>
			/// Missing name character.
			/// </summary>
			MissingName,
			/// <summary>
			/// Invalid character encountered.
			/// </summary>
			InvalidCharacter,
			/// <summary>
			/// Missing quote character.
			/// </summary>
			MissingQuote,
			/// <summary>
			/// Missing '}' character.
			/// </summary>
			MissingClosingBrace,
			/// <summary>
			/// Unterminated environment variable.
			/// </summary>
			UnknownVariable
		}

		private enum ParserState
		{
			Done,
			Name,
			Value
		}

		private ParameterStringParser(string input, CertificateUriParameterList pairs, VariableResolver variableResolver)
		{
			this.input = input;
			this.pairs = pairs;
			this.variableResolver = variableResolver;
			this.buffer = new StringBuilder();
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ParameterStringParser" /> processes environment variables.
		/// </summary>
		/// <value>
		///   <c>true</c> if it processes environment variables; otherwise, <c>false</c>.
		/// </value>
		public bool ProcessesEnvironmentVariables
		{
			get
			{
				return this.variableResolver != null;
			}
		}

		private static readonly char[] NoDelimiters = new char[0];

		private static readonly char[] ValueDelimiters = new char[]
		{
			';'
		};

		private static readonly char[] NameDelimiters = new char[]
		{
			'=',
			';'
		};

		/// <summary>
		/// Parses the input string.
		/// </summary>
		/// <param name="input">The input string.</param>
		/// <param name="error">An error code, indicating the cause of the error.</param>
		/// <param name="errorPosition">A character position at which the error occured.</param>
		/// <param name="allowEmptyPairs">if set to <c>true</c>, the input starts with a value that has an empty name.</param>
		/// <param name="useUriRules">if set to <c>true</c>, the whole input is read as a single value with an empty name.</param>
		/// <param name="resolveVariable">A callback to handle environment variables. 
		/// If <c>null</c>, no variable processing is done.
		/// If callback returns <c>null</c> for an environment variable, a <see cref="ParseError.UnknownVariable" /> error is generated.</param>
		/// <returns>
		/// List of name-value pairs contained in the input. Even partial pairs are fully returned.
		/// </returns>
		public static CertificateUriParameterList Parse(string input, out ParameterStringParser.ParseError error, out int? errorPosition, bool allowEmptyPairs = false, bool useUriRules = false, VariableResolver resolveVariable = null)
		{
			CertificateUriParameterList result = new CertificateUriParameterList();
			// Empty input never reaches the state machine. In the empty-pairs or URI modes it
			// still yields one pair with an empty name and empty value.
			if (input.Length == 0)
			{
				if (allowEmptyPairs || useUriRules)
				{
					result.Add(new CertificateUriParameter(string.Empty, string.Empty));
				}
				error = ParameterStringParser.ParseError.None;
				errorPosition = null;
				return result;
			}
			ParameterStringParser parser = new ParameterStringParser(input, result, resolveVariable);
			parser.ParseInput(allowEmptyPairs, useUriRules);
			error = parser.error;
			errorPosition = parser.errorPosition;
			return result;
		}

		private void ParseInput(bool allowEmptyPairs, bool useUriRules)
		{
			if (useUriRules)
			{
				// In URI mode the whole input, including ';' and '=', becomes the first value.
				// Trailing content after a closing quote is an error.
				string name = string.Empty;
				string value = this.ReadToken(ParameterStringParser.NoDelimiters) ?? string.Empty;
				if (!this.IsAtEnd)
				{
					this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
				}
				this.AddPair(name, value);
				return;
			}
			string pairName;
			// With allowEmptyPairs the first token is read as a value with an empty name. This is
			// the location part that CertificateUri reads as item 0.
			if (allowEmptyPairs)
			{
				pairName = string.Empty;
				this.state = ParameterStringParser.ParserState.Value;
			}
			else
			{
				pairName = null;
				this.state = ParameterStringParser.ParserState.Name;
			}
			while (this.state != ParameterStringParser.ParserState.Done)
			{
				switch (this.state)
				{
				case ParameterStringParser.ParserState.Name:
				{
					pairName = this.ReadToken(ParameterStringParser.NameDelimiters);
					if (this.IsAtEnd)
					{
						// A bare name with no '=' becomes a pair with a null value.
						this.AddPair(pairName, null);
						this.state = ParameterStringParser.ParserState.Done;
					}
					else if (this.Current == ';')
					{
						this.AddPair(pairName, null);
						this.ReadChar();
						this.state = ParameterStringParser.ParserState.Name;
					}
					else if (this.Current == '=')
					{
						// "=x" with no name before '=' is rejected.
						if (string.IsNullOrEmpty(pairName))
						{
							this.SetError(ParameterStringParser.ParseError.MissingName, -1);
						}
						else
						{
							this.ReadChar();
							this.state = ParameterStringParser.ParserState.Value;
						}
					}
					else
					{
						// This is reached when a quoted name is followed by something other than
						// '=' or ';'.
						this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
					}
					break;
				}
				case ParameterStringParser.ParserState.Value:
				{
					string pairValue = this.ReadToken(ParameterStringParser.ValueDelimiters);
					if (this.IsAtEnd)
					{
						// A value missing at the end, as in "a=", becomes an empty string. Before
						// ';' it stays null.
						this.AddPair(pairName, pairValue ?? string.Empty);
						this.state = ParameterStringParser.ParserState.Done;
					}
					else if (this.Current == ';')
					{
						this.AddPair(pairName, pairValue);
						this.ReadChar();
						this.state = ParameterStringParser.ParserState.Name;
					}
					else
					{
						this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
					}
					break;
				}
				default:
					throw new InvalidOperationException("Invalid state.");
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ParameterStringParser" /> is at the end of the input.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is at the end of the input; otherwise, <c>false</c>.
		/// </value>
		public bool IsAtEnd
		{
			get
			{
				return this.position >= this.input.Length;
			}
		}

		/// <summary>
		/// Gets the character at the current position.
		/// </summary>
		/// <value>
		/// The character at the current position.
		/// </value>
		public char Current
		{
			get
			{
				if (this.position >= this.input.Length)
				{
					throw new InvalidOperationException("EOT encountered.");
				}
				return this.input[this.position];
			}
		}

		private char ReadChar()
		{
			if (this.position >= this.input.Length)
			{
				throw new InvalidOperationException("EOT encountered.");
			}
			return this.input[this.position++];
		}

		private void SkipWhitespace()
		{
			while (this.position < this.input.Length)
			{
				if (char.IsWhiteSpace(this.input[this.position]))
				{
					this.position++;
				}
				else
				{
					// Control characters other than whitespace, and DEL, are rejected even between
					// tokens.
					if (!this.IsControl(this.input[this.position]))
					{
						break;
					}
					this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
				}
			}
		}

		private bool IsControl(char c)
		{
			// Tab, CR and LF count as whitespace, so they are not control characters here.
			return (c < ' ' && !char.IsWhiteSpace(c)) || c == '\u007f';
		}

		private string ReadToken(char[] delimiters)
		{
			this.SkipWhitespace();
			if (this.IsAtEnd)
			{
				return null;
			}
			char c = this.Current;
			if (c == '\"' || c == '\'')
			{
				string result = this.ReadQuoted();
				this.SkipWhitespace();
				return result;
			}
			// Leading whitespace was skipped before the token and trailing whitespace is trimmed
			// here, so " a b " reads as "a b". Quoted tokens keep inner and outer spaces.
			return this.ReadUnquoted(delimiters)?.TrimEnd();
		}

		private string ReadQuoted()
		{
			char quote = this.Current;
			if (quote != '\"' && quote != '\'')
			{
				throw new InvalidOperationException("Not a quoted string.");
			}
			this.buffer.Clear();
			bool failed = false;
			int start = this.position++;
			while (this.position < this.input.Length)
			{
				if (this.input[this.position] == quote)
				{
					this.position++;
					// Inside quotes a doubled quote is an escaped quote: 'it''s' reads as it's. A
					// lone quote closes the string.
					if (this.position < this.input.Length && this.input[this.position] == quote)
					{
						this.buffer.Append(this.input[this.position++]);
						continue;
					}
					// A failed variable inside quotes still reads to the closing quote, so
					// position ends past it, but the token is reported as null.
					if (failed)
					{
						return null;
					}
					return this.buffer.ToString();
				}
				else
				{
					if (this.ProcessesEnvironmentVariables && this.input[this.position] == '$')
					{
						string variableValue = this.ReadVariable();
						if (variableValue == null)
						{
							failed = true;
							continue;
						}
						this.buffer.Append(variableValue);
						continue;
					}
					this.buffer.Append(this.input[this.position++]);
				}
			}
			// The position reported is where the opening quote was, not the end of the input.
			this.SetError(ParameterStringParser.ParseError.MissingQuote, new int?(start));
			return null;
		}

		private string ReadUnquoted(char[] delimiters)
		{
			if (this.IsAtEnd)
			{
				return null;
			}
			this.buffer.Clear();
			bool failed = false;
			while (this.position < this.input.Length)
			{
				if (this.ProcessesEnvironmentVariables && this.input[this.position] == '$')
				{
					string variableValue = this.ReadVariable();
					if (variableValue == null)
					{
						// The unresolved variable has already called SetError, which moved
						// position to the end, so this loop exits on the next check.
						failed = true;
						continue;
					}
					this.buffer.Append(variableValue);
				}
				else
				{
					if (this.IsControl(this.input[this.position]))
					{
						this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
						break;
					}
					// An empty delimiter set means the token runs to the end of the input, which
					// is how useUriRules reads the whole string as one value.
					if (delimiters.Length != 0 && Array.IndexOf<char>(delimiters, this.input[this.position]) >= 0)
					{
						break;
					}
					this.buffer.Append(this.input[this.position++]);
				}
			}
			if (!failed)
			{
				return this.buffer.ToString();
			}
			return null;
		}

		private string ReadVariable()
		{
			if (this.Current != '$')
			{
				throw new InvalidOperationException("Not a variable start.");
			}
			this.position++;
			if (this.IsAtEnd)
			{
				this.SetError(ParameterStringParser.ParseError.MissingClosingBrace, new int?(this.position - 1));
				return null;
			}
			// "$$" is an escaped dollar sign and produces one "$".
			if (this.Current == '$')
			{
				this.position++;
				return "$";
			}
			if (this.Current == '{')
			{
				return this.ReadBracedVariable();
			}
			return this.ReadSimpleVariable();
		}

		private string ReadBracedVariable()
		{
			// start points at the '$', so error positions and the VariableReference span cover
			// "${name}" in full.
			int start = this.position - 1;
			int nameStart = ++this.position;
			while (this.position < this.input.Length)
			{
				// Nested '$' or '{' inside braces is rejected rather than expanded.
				if (this.input[this.position] == '$' || this.input[this.position] == '{')
				{
					this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
					break;
				}
				if (this.input[this.position] == '}')
				{
					// The name inside braces is trimmed, so "${ HOME }" resolves HOME.
					string name = this.input.Substring(nameStart, this.position++ - nameStart).Trim();
					return this.ResolveVariable(name, start, this.position);
				}
				this.position++;
			}
			this.SetError(ParameterStringParser.ParseError.MissingClosingBrace, new int?(start));
			return null;
		}

		private string ReadSimpleVariable()
		{
			int start = this.position;
			while (this.position < this.input.Length)
			{
				char c = this.input[this.position];
				// Simple variable names are ASCII letters, digits and '_' only, so "$HOME/x" stops
				// at '/'.
				if ((c < 'A' || c > 'Z') && (c < 'a' || c > 'z') && (c < '0' || c > '9') && c != '_')
				{
					break;
				}
				this.position++;
			}
			// A '$' followed by no name character, such as "$-", is an invalid character.
			if (this.position == start)
			{
				this.SetError(ParameterStringParser.ParseError.InvalidCharacter, -1);
				return null;
			}
			string name = this.input.Substring(start, this.position - start);
			return this.ResolveVariable(name, start - 1, this.position);
		}

		private string ResolveVariable(string name, int start, int end)
		{
			VariableReference reference = new VariableReference
			{
				Input = this.input,
				Offset = start,
				Length = end - start
			};
			// A null result from the resolver marks the variable as unknown. An empty string is
			// accepted as a value.
			string result = this.variableResolver(name, reference);
			if (result == null)
			{
				this.SetError(ParameterStringParser.ParseError.UnknownVariable, new int?(start));
			}
			return result;
		}

		private void AddPair(string name, string value)
		{
			// Pairs are dropped once any error is recorded, and a pair with no name and no value
			// is skipped, so "a;;b" yields only the pairs "a" and "b".
			if ((string.IsNullOrEmpty(name) && value == null) || this.error != ParameterStringParser.ParseError.None)
			{
				return;
			}
			this.pairs.Add(new CertificateUriParameter(name, value));
		}

		private void SetError(ParameterStringParser.ParseError error, int? errorPosition = null)
		{
			if (this.error != ParameterStringParser.ParseError.None)
			{
				return;
			}
			this.error = error;
			// The first error wins: later SetError calls are ignored, so the reported code and
			// position always describe the earliest failure. A negative or null position means
			// "here"; jumping position to the end and state to Done stops every read loop.
			this.errorPosition = new int?(((errorPosition == null || errorPosition.Value < 0) ? this.position : errorPosition.Value));
			this.position = this.input.Length;
			this.state = ParameterStringParser.ParserState.Done;
		}
	}
}
