using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using CertificateStoreLocation = Rebex.Security.Certificates.CertificateStoreLocation;

namespace CertManager;

/// <summary>
/// Represents a Certificate Access URI.
/// </summary>
public class CaUri
{
    /// <summary>
    /// Original URI.
    /// </summary>
    public string OriginalString => _originalString;

    /// <summary>
    /// Type of certificate location.
    /// </summary>
    public CaUriType Type { get; }

    /// <summary>
    /// File path or certificate store name.
    /// </summary>
    public string LocationOrStore { get; }

    /// <summary>
    /// Full file path or full certificate store name with location.
    /// </summary>
    public string FullLocationOrStore { get; }

    /// <summary>
    /// The relative path to a key container (OBSOLETE). Key container without file extension means that
    /// the private key is located in a file with unified name <tt>pvk</tt> with proper file extension.
    /// </summary>
    public string CertificateKey { get; }

    /// <summary>
    /// Password that protects the file database.
    /// </summary>
    public string? Password { get; }

    /// <summary>
    /// Full certificate store location.
    /// </summary>
    public CertificateStoreLocation CertificateStoreLocation { get; }

    /// <summary>
    /// Certificate store name.
    /// </summary>
    public string CertificateStoreName { get; }

    /// <summary>
    /// Subject name of the certificate.
    /// </summary>
    public string? SubjectName { get; }

    /// <summary>
    /// Thumbprint of the certificate.
    /// </summary>
    public string? Thumbprint { get; }

    /// <summary>
    /// Issuer name of the certificate.
    /// </summary>
    public string? Issuer { get; }

    /// <summary>
    /// Root certificate Thumbprint.
    /// </summary>
    public string? Root { get; }

    /// <summary>
    /// Additional parameters.
    /// </summary>
    public List<CaUriValue> AdditionalValues => _additionalValues;

    /// <summary>
    /// Returned unchanged by ToString, so an exception or log shows exactly what the caller passed
    /// in.
    /// </summary>
    private readonly string _originalString;
    /// <summary>
    /// Built by TryLoadInternal with OrdinalIgnoreCase, so the indexer matches names in any case;
    /// it never holds the leading location value.
    /// </summary>
    private readonly Dictionary<string, string> _values;
    private readonly List<CaUriValue> _additionalValues = new();

    /// <summary>
    /// Matched case-insensitively, so "CERT:" and "cert:" both select a store.
    /// </summary>
    const string StoreUriPrefix = "cert:";
    /// <summary>
    /// Names of this list are left out of AdditionalValues for file URIs; any other name, store
    /// ones included, counts as additional.
    /// </summary>
    private static readonly string[] FileReservedValueNames = { "Key", "Password", "pwd" };
    /// <summary>
    /// For store URIs "Key" and "Password" are still read into their properties, but they also land
    /// in AdditionalValues and fail loading unless additional parameters are ignored.
    /// </summary>
    private static readonly string[] StoreReservedValueNames = { "Thumbprint", "CA", "Root" };

    /// <summary>
    /// Expects values[0] to be the nameless location with a non-empty value and the names to be
    /// unique; TryLoadInternal checks both before calling.
    /// </summary>
    private CaUri(string uri, CaUriValues values, Dictionary<string, string> args, string? currentDirectory)
    {
        _values = args;
        _originalString = uri;

        // location/path is the first value
        LocationOrStore = values[0].Value!;

        if (LocationOrStore.StartsWithIgnoreCase(StoreUriPrefix))
        {
            // cert store
            Type = CaUriType.Store;
            FullLocationOrStore = LocationOrStore.Substring(StoreUriPrefix.Length);
            (CertificateStoreLocation, CertificateStoreName, SubjectName) =
                CertificateStorePath.ExtractLocationNameAndSubject(FullLocationOrStore);
        }
        else
        {
            // file
            Type = CaUriType.File;
            // Relative paths resolve against currentDirectory, or the process working directory
            // when it is null; GetFullPath may throw, which TryLoadInternal reports as
            // InvalidFormat.
            FullLocationOrStore = Path.GetFullPath(Path.Combine(currentDirectory ?? "", LocationOrStore));
        }

        var reservedNames = Type == CaUriType.Store ? StoreReservedValueNames : FileReservedValueNames;

        for (int i = 1; i < values.Count; i++)
        {
            var name = values[i].Name;

            // reserved values
            if (name.EqualsIgnoreCase("Key"))
                CertificateKey = values[i].Value!;
            else if (name.EqualsIgnoreCase("Password") || name.EqualsIgnoreCase("pwd"))
                Password = values[i].Value;
            else if (name.EqualsIgnoreCase("Thumbprint"))
                Thumbprint = values[i].Value;
            else if (name.EqualsIgnoreCase("CA"))
                Issuer = values[i].Value;
            else if (name.EqualsIgnoreCase("Root"))
                Root = values[i].Value;

            // Reserved names are still assigned above even when they also go into the additional
            // list, so both can apply at once.
            if (!reservedNames.ContainsIgnoreCase(name))
            {
                // additional values
                _additionalValues.Add(values[i]);
            }
        }

        // A relative key path is resolved the same way as the file location, e.g. "keys\a.pvk"
        // with currentDirectory "C:\app" gives "C:\app\keys\a.pvk".
        if (!string.IsNullOrEmpty(CertificateKey))
        {
            if (string.IsNullOrEmpty(currentDirectory))
            {
                CertificateKey = Path.GetFullPath(CertificateKey);
            }
            else
            {
                CertificateKey = Path.GetFullPath(Path.Combine(currentDirectory!, CertificateKey));
            }
        }
    }

    /// <summary>
    /// Gets the value of the specifed parameter or null if the parameter is missing.
    /// </summary>
    /// <param name="parameterName">Case insensitive parameter name.</param>
    /// <returns>Parameter value or null if the parameter is missing.</returns>
    public string? this[string parameterName]
    {
        get
        {
            if (_values.TryGetValue(parameterName, out var value))
            {
                return value;
            }
            return null;
        }
    }

    /// <summary>
    /// Loads a certificate access URI into the instance of the <see cref="CaUri"/> class.
    /// </summary>
    /// <param name="uri">The certificate access string to be parsed.</param>
    /// <param name="options">Parsing options</param>
    /// <returns>A new instance of the <see cref="CaUri"/> class.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="uri"/> is null.</exception>
    /// <exception cref="CaUriException">Certificate access URI invalid.</exception>
    public static CaUri Load(string uri, CaUriOptions? options = null)
    {
        if (uri == null)
            throw new ArgumentNullException(nameof(uri));

        // Null is rejected above with ArgumentNullException; every parse or validation failure is
        // turned into a CaUriException that carries the error code.
        var result = TryLoadInternal(uri, out CaUri? ca, options);
        if (result != CaUriError.None)
            throw new CaUriException(uri, result, null);

        return ca!;
    }

    /// <summary>
    /// Converts the certificate access URI contained in a string into a <see cref="CaUri"/>.
    /// </summary>
    /// <param name="uri">The certificate access string to be parsed.</param>
    /// <param name="result">When this method returns, contains the <see cref="CaUri"/> object
    /// equivalent to the certificate access URI or null if invalid.</param>
    /// <param name="options">Parsing options</param>
    /// <returns><tt>true</tt> if the conversion was successful; otherwise, <tt>false</tt>.</returns>
    public static bool TryLoad(string uri, out CaUri? result, CaUriOptions? options = null)
    {
        return TryLoadInternal(uri, out result, options) == CaUriError.None;
    }

    /// <summary>
    /// Never throws: any exception, including ones from the constructor or store path parsing, is
    /// reported as InvalidFormat.
    /// </summary>
    internal static CaUriError TryLoadInternal(string uri, out CaUri? ca, CaUriOptions? options)
    {
        ca = null;
        try
        {
            if (uri == null)
                return CaUriError.InvalidFormat;

            // The third argument allows the first item to be a bare value without a name, which is
            // how the location is written.
            if (!CaUriValueParser.TryLoad(uri, out var values, true) || values == null || values.Count == 0)
                return CaUriError.InvalidFormat;

            // The first item must be the unnamed location; a string that begins with "name=value"
            // is refused.
            if (values[0].Name != "" || string.IsNullOrWhiteSpace(values[0].Value))
                return CaUriError.InvalidFormat;

            var args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // 0 - value of a location/path
            for (int i = 1; i < values.Count; i++)
            {
                // Names are compared case-insensitively, so "Pwd" and "pwd" together count as
                // duplicates, while "Password" and "pwd" are different keys.
                if (args.ContainsKey(values[i].Name))
                    return CaUriError.DuplicateValueNames;
                args.Add(values[i].Name, values[i].Value!);
            }

            CaUri tmp = new CaUri(uri, values, args, options?.CurrentDirectory);

            // extra validation
            if (tmp.Type == CaUriType.Store)
            {
                // A store URI must name a location such as CurrentUser or LocalMachine and a
                // subject; the default enum value means the location was missing.
                if (tmp.CertificateStoreLocation == default)
                    return CaUriError.CertificateStoreLocationMissing;
                if (string.IsNullOrEmpty(tmp.SubjectName))
                    return CaUriError.InvalidFormat;
            }

            options = options ?? CaUriOptions.Default;
            // Checked after construction because the list of additional values only exists once
            // the URI type is known.
            if (!options.IgnoreAdditionalParameters && tmp.AdditionalValues.Count > 0)
                return CaUriError.UnexpectedAdditionalParameters;

            ca = tmp;
            return CaUriError.None;
        }
        catch
        {
            return CaUriError.InvalidFormat;
        }
    }

    /// <summary>
    /// Loads a certificate chain from this certificate access URI.
    /// </summary>
    /// <param name="options">Operation options.</param>
    /// <returns>Certificate chain if successful.</returns>
    /// <exception cref="CaUriException">Certificate operation failed.</exception>
    /// <seealso cref="GetChain(CaUriChainHandler)"/>
    /// <seealso cref="TryGetChain(out CertificateChain, CaUriOptions)"/>
    public CertificateChain GetChain(CaUriOptions? options = null)
        => GetChainInternal(options, null);

    /// <summary>
    /// Loads a certificate chain from this certificate access URI.
    /// </summary>
    /// <param name="certSelector">Certificate selector delegate.</param>
    /// <returns>Certificate chain if successful.</returns>
    /// <exception cref="CaUriException">Certificate operation failed.</exception>
    /// <seealso cref="GetChain(CaUriOptions)"/>
    /// <seealso cref="TryGetChain(out CertificateChain, CaUriChainHandler)"/>
    public CertificateChain GetChain(CaUriChainHandler certSelector)
        => GetChainInternal(null, certSelector);

    internal CertificateChain GetChainInternal(CaUriOptions? options, CaUriChainHandler? certSelector)
    {
        var result = GetChainInternalError(options, certSelector);
        if (result.Error != CaUriError.None)
            throw new CaUriException(OriginalString, result.Error, result.InnerException);
        return result.Result!;
    }

    /// <summary>
    /// Loads a certificate chain from this certificate access URI.
    /// </summary>
    /// <param name="result">Certificate chain if successful.</param>
    /// <param name="options">Operation options.</param>
    /// <returns><tt>true</tt> if successful; otherwise, <tt>false</tt>.</returns>
    /// <seealso cref="GetChain(CaUriOptions)"/>
    public bool TryGetChain(out CertificateChain? result, CaUriOptions? options = null)
    {
        return GetChainInternalError(out result, options, null).Error == CaUriError.None;
    }

    /// <summary>
    /// Load a certificate chain from this certificate access URI.
    /// </summary>
    /// <param name="result">Certificate chain if successful.</param>
    /// <param name="certSelector">Certificate selector delegate.</param>
    /// <returns><tt>true</tt> if successful; otherwise, <tt>false</tt>.</returns>
    /// <seealso cref="GetChain(CaUriChainHandler)"/>
    public bool TryGetChain(out CertificateChain? result, CaUriChainHandler certSelector)
    {
        return GetChainInternalError(out result, null, certSelector).Error == CaUriError.None;
    }

    /// <summary>
    /// Load a certificate chain from this certificate access URI.
    /// </summary>
    /// <param name="result">Certificate chain if successful.</param>
    /// <param name="error">Reason of failure.</param>
    /// <param name="options">Operation options.</param>
    /// <returns><tt>true</tt> if successful; otherwise, <tt>false</tt>.</returns>
    /// <seealso cref="GetChain(CaUriOptions)"/>
    public bool TryGetChain(out CertificateChain? result, out CaUriErrorInfo error, CaUriOptions? options = null)
    {
        return (error = GetChainInternalError(out result, options, null)).Error == CaUriError.None;
    }

    /// <summary>
    /// Turns every failure, thrown ones included, into error info; on success it returns default,
    /// whose Error is None.
    /// </summary>
    internal CaUriErrorInfo GetChainInternalError(out CertificateChain? result,
        CaUriOptions? options, CaUriChainHandler? certSelector)
    {
        try
        {
            var r = GetChainInternalError(options, certSelector);
            if (r.Error == CaUriError.None)
            {
                result = r.Result!;
                return default;
            }
            result = null;
            // The inner exception of a reported, non-thrown error is dropped here, while
            // GetChainInternal passes it on.
            return new CaUriErrorInfo(OriginalString, r.Error, null);
        }
        catch (Exception e)
        {
            result = null;
            return new CaUriErrorInfo(OriginalString, CaUriError.Error, e);
        }
    }

    internal CertificateChainResult GetChainInternalError(CaUriOptions? options, CaUriChainHandler? certSelector)
    {
        if (Type == CaUriType.Store)
            return GetStoreChainError(options ?? CaUriOptions.Default, certSelector);
        return GetFileChainError(options ?? CaUriOptions.Default, certSelector);
    }

    #region Certificate Store

    /// <summary>
    /// The store is disposed on every path, including early returns; certificates removed by the
    /// filters below are disposed, but the chains handed out are not.
    /// </summary>
    private CertificateChainResult GetStoreChainError(CaUriOptions p_options, CaUriChainHandler? p_certSelector)
    {
        CertificateStore? store = default;
        try
        {
            try
            {
                store = new CertificateStore(this.CertificateStoreName, CertificateStoreLocation, StoreOpenMode.Default);
            }
            catch (Exception e)
            {
                return new(CaUriError.CertificateStoreOpen, e);
            }

            Certificate[] certificates;
            try
            {
                certificates = store.FindCertificates(CertificateFindOptions.None);
            }
            catch (Exception e)
            {
                return new(CaUriError.CertificateStoreList, e);
            }

            // Keeps only the last exception raised while filtering, used only when no certificate
            // matched at all.
            Exception? error = default;

            List<Certificate> cas = new List<Certificate>();
            for (int i = 0; i < certificates.Length; i++)
            {
                var c = certificates[i];
                string? subjectName = null;
                try
                {
                    // Issuer is compared only to the common name of the issuer, not to the full
                    // distinguished name.
                    if (!string.IsNullOrEmpty(this.Issuer) && !Issuer.EqualsIgnoreCase(c.GetIssuerName().GetCommonName()))
                        continue;

                    if (!string.IsNullOrEmpty(this.Thumbprint))
                    {
                        // The thumbprint read here is cached in subjectName so the thumbprint test
                        // below does not read it again.
                        if (!this.Thumbprint.EqualsIgnoreCase(subjectName = c.Thumbprint))
                            continue;
                    }

                    // "*" takes every certificate that passed the Issuer and Thumbprint filters.
                    if (SubjectName == "*")
                    {
                        cas.Add(c);
                        continue;
                    }

                    // A 40-character hex subject is first tried as a thumbprint; if that fails, it
                    // is still compared to the names below.
                    if (SubjectName!.IsThumbprint())
                    {
                        // thumbprint
                        if (SubjectName.EqualsIgnoreCase(subjectName ?? c.Thumbprint))
                        {
                            cas.Add(c);
                            continue;
                        }
                    }

                    if (SubjectName.EqualsIgnoreCase(c.GetSimpleName()))
                    {
                        // SimpleName
                        cas.Add(c);
                        continue;
                    }

                    foreach (var name in c.GetNameInfos())
                    {
                        if (SubjectName.EqualsIgnoreCase(name))
                        {
                            cas.Add(c);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            }

            // An exception is reported only if nothing matched, so one unreadable certificate does
            // not fail an otherwise matching search.
            if (cas.Count == 0)
            {
                if (error == null)
                    return new(CaUriError.NoMatchingCertificates);
                return new(CaUriError.NoSelectedCandidates, error);
            }

            if (p_options.CheckValidity)
            {
                // remove expired
                for (int i = 0; i < cas.Count; i++)
                {
                    // Decrementing i after RemoveAt keeps the next element from being skipped.
                    if (!cas[i].IsNotExpired())
                    {
                        cas[i].Dispose();
                        cas.RemoveAt(i--);
                    }
                }

                if (cas.Count == 0)
                    return new(CaUriError.NoValidCertificateChain);
            }

            // Reset so that a chain error is not mixed up with an error left from filtering.
            error = null;
            List<CertificateChain> chains = new List<CertificateChain>(cas.Count);
            for (int i = 0; i < cas.Count; i++)
            {
                try
                {
                    var casChain = CertificateChain.Build(cas[i]);
                    if (casChain == null || casChain.LeafCertificate == null)
                        continue;
                    // Checked again on the built chain because its leaf may be a different object
                    // from the candidate.
                    if (p_options.CheckValidity && !casChain.LeafCertificate.IsNotExpired())
                        continue;
                    chains.Add(casChain);
                }
                catch (Exception e)
                {
                    error = e;
                }
            }

            if (chains.Count == 0)
            {
                return new(CaUriError.ChainBuilding, error);
            }

            // The root is matched by thumbprint, as documented, or by simple name.
            if (!string.IsNullOrEmpty(this.Root))
            {
                // match root thumbprint
                for (int i = 0; i < chains.Count; i++)
                {
                    var root = chains[i].RootCertificate;
                    if (root == null || (!this.Root.EqualsIgnoreCase(root.Thumbprint) && !this.Root.EqualsIgnoreCase(root.GetSimpleName())))
                    {
                        chains[i].Dispose();
                        chains.RemoveAt(i--);
                    }
                }
            }

            if (chains.Count == 0)
                return new(CaUriError.NoMatchingCertificates);

            // Selector precedence: the argument, then the options delegate, then LoadStoreChain.
            p_certSelector = p_certSelector ?? p_options.CertificateChainDelegate ?? LoadStoreChain;

            var ca = p_certSelector(this, chains);

            if (ca == null)
                return new(CaUriError.NoMatchingCertificates);

            // A custom selector may return a chain without a leaf or an expired one, so the result
            // is checked again.
            if (ca.LeafCertificate == null)
                return new(CaUriError.LeafNotFound);
            if (p_options.CheckValidity && !ca.LeafCertificate.IsNotExpired())
                return new(CaUriError.NoValidCertificateChain);

            return new(ca); // ok
        }
        finally
        {
            store?.Dispose();
        }
    }

    /// <summary>
    /// Default certificate chain selector for certificate stores.
    /// </summary>
    public static readonly CaUriChainHandler LoadStoreChain = (uri, candidates) =>
    {
        if (candidates == null || candidates.Count == 0)
        {
            return null;
        }

        if (candidates.Count == 1)
        {
            return candidates[0];
        }

        var targetTime = DateTime.Now;
        var targetTimeMax = targetTime.AddHours(48);
        // A certificate expiring in 47 hours counts as not valid for use, even though it has not
        // expired yet.
        bool validForUse(Certificate p_cert) => p_cert.GetEffectiveDate() <= targetTime && p_cert.GetExpirationDate() > targetTimeMax;

        var result = candidates[0];
        for (int i = 1; i < candidates.Count; i++)
        {
            var currentCA = candidates[i].LeafCertificate!;
            var candidateCA = result.LeafCertificate!;

            if (currentCA.HasPrivateKey())
            {
                if (!candidateCA.HasPrivateKey())
                {
                    result = candidates[i];
                    continue;
                }
            }
            else if (candidateCA.HasPrivateKey())
                continue;

            if (validForUse(currentCA))
            {
                if (!validForUse(candidateCA))
                {
                    result = candidates[i];
                    continue;
                }
            }
            else if (validForUse(candidateCA))
                continue;

            // Ties on effective date keep the earlier candidate.
            if (currentCA.GetEffectiveDate() > candidateCA.GetEffectiveDate())
                result = candidates[i];
        }

        return result;
    };

    #endregion

    #region File

    /// <summary>
    /// The loaded chain is disposed unless it is returned; when a selector returns a different
    /// chain, the loaded one is neither returned nor disposed.
    /// </summary>
    private CertificateChainResult GetFileChainError(CaUriOptions p_options, CaUriChainHandler? p_certSelector)
    {
        bool ok = false;
        CertificateChain? result = null;
        try
        {
            // A missing certificate file gives NoMatchingCertificates, while a missing key file
            // gives FileNotFound.
            if (!File.Exists(FullLocationOrStore))
                return new(CaUriError.NoMatchingCertificates);

            try
            {
                result = TryLoadFile(p_options);
            }
            catch (Exception e)
            {
                return new(CaUriError.FileLoad, e);
            }

            if (result.LeafCertificate == null)
                return new(CaUriError.LeafNotFound);

            if (!string.IsNullOrEmpty(this.CertificateKey))
            {
                if (!File.Exists(this.CertificateKey))
                    return new(CaUriError.FileNotFound);
                try
                {
                    var key = new PrivateKeyFile();
                    // The key file takes the same password as the certificate file, or an empty
                    // one when none is given.
                    key.Load(this.CertificateKey, this.Password ?? "");

                    result.LeafCertificate.SetKey(key, false);
                }
                catch (Exception e)
                {
                    return new(CaUriError.SeparateKeyFileLoad, e);
                }
            }

            if (p_options.CheckValidity && !result.LeafCertificate.IsNotExpired())
                return new(CaUriError.NoValidCertificateChain);

            p_certSelector = p_certSelector ?? p_options.CertificateChainDelegate;

            // Without any selector the loaded chain is returned as is; unlike store lookup, no
            // default selector is used.
            var r = p_certSelector == null ? result : p_certSelector(this, new[] { result });

            if (r == null)
                return new(CaUriError.NoMatchingCertificates);

            ok = true;
            return new(r); // ok
        }
        finally
        {
            if (!ok)
            {
                result?.Dispose();
            }
        }
    }

    /// <summary>
    /// Tries the loader chosen by the extension first, then every other format, then PEM; if all
    /// fail, it throws the exception from the extension-based attempt, or else the PEM one.
    /// </summary>
    private CertificateChain TryLoadFile(CaUriOptions p_options)
    {
        var opts = p_options.StoreOptions;
        var tryPfx = true;
        var tryPkcs7 = true;
        var tryDer = true;
        var ext = (Path.GetExtension(this.FullLocationOrStore) ?? "").ToLowerInvariant();
        Exception? error = null;
        switch (ext)
        {
            case ".pfx":
            case ".p12":
            {
                try
                {
                    return CertificateChain.FromPfx(this.FullLocationOrStore, this.Password ?? "", opts);
                }
                catch (Exception e)
                {
                    error = e;
                    // Not tried again in the fallback pass, which would only repeat the same
                    // failure.
                    tryPfx = false;
                }
                break;
            }
            case ".p7b":
            {
                try
                {
                    return CertificateChain.FromPkcs7(this.FullLocationOrStore);
                }
                catch (Exception e)
                {
                    error = e;
                    tryPkcs7 = false;
                }
                break;
            }
            case ".crt":
            case ".cer":
            case ".der":
            {
                try
                {
                    return CertificateChain.FromDerCertificate(this.FullLocationOrStore);
                }
                catch (Exception e)
                {
                    error = e;
                    tryDer = false;
                }
                break;
            }
        }

        if (tryPfx)
        {
            try
            {
                return CertificateChain.FromPfx(this.FullLocationOrStore, this.Password ?? "", opts);
            }
            catch
            {
                // continue
            }
        }

        if (tryPkcs7)
        {
            try
            {
                return CertificateChain.FromPkcs7(this.FullLocationOrStore);
            }
            catch
            {
                // continue
            }
        }

        if (tryDer)
        {
            try
            {
                return CertificateChain.FromDerCertificate(this.FullLocationOrStore);
            }
            catch
            {
                // continue
            }
        }

        try
        {
            var signer = Certificate.LoadPem(FullLocationOrStore);

            // A self-signed certificate is taken as a one-item chain without chain building.
            if (signer.GetIssuerName().Equals(signer.GetSubjectName()))
            {
                return new CertificateChain(new[] { signer });
            }
            else
            {
                return CertificateChain.Build(signer);
            }
        }
        catch (Exception e)
        {
            ExceptionDispatchInfo.Throw(error ?? e);
            // Not reached, because ExceptionDispatchInfo.Throw always throws; it is there so the
            // compiler sees that every path ends.
            throw;
        }
    }
    #endregion

    /// <inheritdoc />
    public override string ToString()
    {
        return OriginalString;
    }
}

static class Extensions
{
    public static bool EqualsIgnoreCase(this string left, string? other)
    {
        return left.Equals(other, StringComparison.OrdinalIgnoreCase);
    }
    public static bool StartsWithIgnoreCase(this string left, string other)
    {
        return left.StartsWith(other, StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsThumbprint(this string value)
    {
        // A 40-character hex string matches the length of a SHA-1 thumbprint written in hex, e.g.
        // 20 bytes give 40 digits.
        return value.Length == 40 && value.HasOnlyHexChars();
    }

    public static bool HasOnlyHexChars(this string value)
    {
        for (int i = 0; i < value.Length; i++)
        {
            var c = value[i];
            // Only ASCII hex digits are accepted; full-width or other Unicode digits are rejected.
            if ((c < '0' || c > '9') && (c < 'A' || c > 'F') && (c < 'a' || c > 'f'))
                return false;
        }
        return true;
    }

    public static bool ContainsIgnoreCase(this IList<string> parameterNames, string other)
    {
        for (int i = 0; i < parameterNames.Count; i++)
        {
            if (EqualsIgnoreCase(parameterNames[i], other))
                return true;
        }
        return false;
    }
}

/// <summary>
/// Represents a single Name-Value pair.
/// </summary>
public readonly struct CaUriValue
{
    /// <summary>
    /// Name.
    /// </summary>
    public string Name { get; }
    /// <summary>
    /// Value.
    /// </summary>
    public string? Value { get; }

    /// <summary>
    /// Creates a new instance of the <see cref="CaUriValue"/> structure.
    /// </summary>
    /// <param name="name">Name.</param>
    /// <param name="value">Value.</param>
    public CaUriValue(string name, string? value)
    {
        // Name may be empty, which marks the location value, but it may not be null.
        Name = name ?? throw new ArgumentNullException(nameof(name));
        Value = value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return $"{Name}={Value}";
    }
}

// ReSharper disable once InconsistentNaming
/// <summary>
/// Represents a collection of the <see cref="CaUriValue"/>.
/// </summary>
public class CaUriValues : List<CaUriValue>
{

}
