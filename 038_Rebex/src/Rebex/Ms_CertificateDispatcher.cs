using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Versioning;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Text;

namespace Rebex
{
    /// <summary>
    /// CNG and CAPI CSP management class
    /// </summary>
    internal static class MsCertificateDispatcher
    {
        /// <summary>
        /// Resolves the certificate's key through its CSP parameters: provider type 0 goes to a CNG
        /// key storage provider, the listed CryptoAPI provider types go to a CAPI container, and
        /// anything else, or no parameters at all, falls through to OpenKeyContainer at the end.
        /// </summary>
        [SupportedOSPlatform("windows")]
        private static MsCspKeyContainer CreateCapiContainer(CertificatePrimitive p_cert, bool p_silent, bool p_throwOnError, out int o_hr)
        {
            o_hr = 0;
            MsCspKeyContainer container = null;

            CspParameters cspParams = WindowsCertificateHelper.CreateCspParameters(p_cert, false);
            if (cspParams != null)
            {
                switch (cspParams.ProviderType)
                {
                    case 0: // CNG key storage provider
                        container = MsKspKeyContainer.ParseCert(cspParams, p_silent, p_throwOnError);
                        break;
                    case MsCspProviders.PROV_RSA_FULL:
                    case MsCspProviders.PROV_RSA_SIG:
                    case MsCspProviders.PROV_RSA_SCHANNEL:
                    case MsCspProviders.PROV_DSS_DH:
                        container = MsCapiKeyContainer.ParseCert(cspParams, p_cert.KeyAlgorithm, p_cert.GetPublicKey(), p_silent, p_throwOnError, out o_hr);
                        if (container != null)
                            break;

                        // For the RSA signature and Schannel providers, a failed CAPI open gets a
                        // second try through the .NET certificate API before the final fallback.
                        if (cspParams.ProviderName == MsCspProviders.MS_DEF_RSA_SIG_PROV
                            || cspParams.ProviderName == MsCspProviders.MS_DEF_RSA_SCHANNEL_PROV
                            )
                        {
                            container = FromCertificate(p_cert, p_throwOnError);
                        }
                        break;
                    default: break;
                }
            }
            if (container != null)
                return container;

            // When o_hr is set by the CAPI attempt but the fallback also runs, this call
            // overwrites it, so the caller only sees the last native result.
            return WindowsCertificateHelper.OpenKeyContainer(p_cert, p_silent, p_throwOnError, out o_hr);
        }

        /// <summary>
        /// Uses the .NET certificate API to open a private key from a certificate.
        /// </summary>
        /// <param name="p_cert">The certificate.</param>
        /// <param name="p_throwOnError">If true, static method throws an exception on error, otherwise it returns null</param>
        /// <returns>Key container</returns>
        private static MsCspKeyContainer FromCertificate(CertificatePrimitive p_cert, bool p_throwOnError)
        {
            // Security and cryptographic exceptions are swallowed here so both failure paths end
            // at the single throw-or-null decision below.
            try
            {
                X509Certificate2 cert = p_cert.GetX509Certificate();

                if (cert != null && cert.HasPrivateKey)
                {
                    AsymmetricAlgorithm key;
                    switch (p_cert.KeyAlgorithm)
                    {
                        case KeyAlgorithm.RSA:
                            key = cert.GetRSAPrivateKey();
                            break;
                        case KeyAlgorithm.DSA:
                            key = cert.GetDSAPrivateKey();
                            break;
                        case KeyAlgorithm.ECDsa:
                            key = cert.GetECDsaPrivateKey();
                            break;
                        default:
                            key = null;
                            break;
                    }

                    // The certificate reports a private key, but no key of the requested algorithm
                    // could be fetched; this case gets its own message.
                    if (key == null)
                    {
                        if (p_throwOnError)
                            throw new CryptographicException(Locale.Get(Locale.WinIsKeyMachineBound));
                        return null;
                    }

                    MsDotNetKeyContainer key_container = MsDotNetKeyContainer.ConstructFromAsymmetricAlgorithm(key, false);
                    if (key_container != null)
                    {
                        // Persist runs only when the certificate asks for its RSA key to be stored
                        // in CryptoAPI.
                        if (p_cert.StoreRSAKeyInCAPI)
                            key_container.Persist();

                        return key_container;
                    }
                }
            }
            catch (System.Security.SecurityException) { /* ignored */ }
            catch (CryptographicException) { /* ignored */ }

            if (p_throwOnError)
                throw new CryptographicException(Locale.Get(Locale.WinGetKeyFromCertificateFailed));
            return null;
        }

        /// <summary>
        /// Parses X.509 certificate and tries to load its private key from CAPI / CNG or .NET
        /// </summary>
        /// <param name="p_cert">X.509 certificate with or without private key</param>
        /// <param name="p_silent">Passed on to the native key providers</param>
        /// <param name="p_throwOnError">If true, static method throws an exception on error, otherwise it returns null</param>
        /// <returns>Key holder if operation succeeds, otherwise null</returns>
        public static PublicKeyHolder CreateHolderFromNativeCert(CertificatePrimitive p_cert, bool p_silent, bool p_throwOnError)
        {
            bool _;
            return CreateHolderFromNativeCert(p_cert, p_silent, p_throwOnError, out _);
        }

		/// <summary>
		/// Parses X.509 certificate and tries to load its private key from CAPI / CNG or .NET
		/// </summary>
		/// <param name="p_cert">X.509 certificate with or without private key</param>
		/// <param name="p_silent">Passed on to the native key providers</param>
		/// <param name="p_throwOnError">If true, static method throws an exception on error, otherwise it returns null</param>
		/// <param name="o_load_failure">True if the native provider refused to work in silent context</param>
		/// <returns>Key holder if operation succeeds, otherwise null</returns>
		public static PublicKeyHolder CreateHolderFromNativeCert(CertificatePrimitive p_cert, bool p_silent, bool p_throwOnError, out bool o_load_failure)
        {
            // Set first so that every path, including the throwing ones, leaves the out value
            // defined.
            o_load_failure = false;
            MsCspKeyContainer key_cont;
            // Native providers are used only when native crypto is enabled and the OS is Windows;
            // otherwise only the .NET certificate API is tried.
            if (NativeCrypto.IsEnabled && OperatingSystem.IsWindows())
            {
                int hr;
                key_cont = CreateCapiContainer(p_cert, p_silent, p_throwOnError, out hr);
                // The HRESULT 0x80090022 is negative as an int; o_load_failure is true only for
                // that code and only on the native path, and stays false on the .NET path.
                o_load_failure = hr == -2146893790;  // 0x80090022 - NTE_SILENT_CONTEXT
            }
            else
            {
                key_cont = FromCertificate(p_cert, p_throwOnError);
            }

            if (key_cont == null)
            {
                if (p_throwOnError)
                    throw new CryptographicException("Unable to load the private key of the certificate.");
                return null;
            }

            // The public key is always parsed from the certificate itself, not from the container,
            // and is wrapped together with the loaded private container.
            return new PublicKeyHolder(new CapiPublicKeyHolder(ParsePublicKey(p_cert), key_cont), false, true);
        }

        /// <summary>
        /// Creates a key holder with the public key of a certificate.
        /// </summary>
        /// <param name="p_cert">X.509 certificate</param>
        /// <returns>Key holder</returns>
        public static PublicKeyHolder CreatePublicKeyHolder(CertificatePrimitive p_cert)
        {
            AsymmetricKey key = ParsePublicKey(p_cert);
            // EdDsa keys are returned bare, while every other algorithm is wrapped in a
            // CapiPublicKeyHolder with no private container.
            if (key.AlgorithmId != AsymmetricKeyAlgorithmId.EdDsa)
                key = new CapiPublicKeyHolder(key, null);

            return new PublicKeyHolder(key, true, true);
        }

        private static AsymmetricKey ParsePublicKey(CertificatePrimitive p_cert)
        {
            SubjectPublicKeyInfo publicKeyInfo = p_cert.GetSubjectPublicKeyInfo();
            return AsymmetricKeyFactory.Get(publicKeyInfo.GetAlgorithmIdentifier()).ImportPublicKey(publicKeyInfo);
        }

		/// <summary>
		/// Generates a new key in CryptoAPI or CNG and assigns it to the certificate
		/// </summary>
		/// <param name="p_cert">Certificate</param>
		/// <param name="p_keyformat">Format of the generated key</param>
		/// <param name="p_machineKey">Store the key in the machine key store</param>
		/// <param name="p_forceCapi">Use CryptoAPI for RSA and DSA keys even if CNG is available</param>
		/// <param name="p_legacyStore">Also write CNG keys to the legacy CryptoAPI store</param>
		[SupportedOSPlatform("windows")]
        public static void ReformatCapiCngCert(CertificatePrimitive p_cert, KeyFormat p_keyformat, bool p_machineKey, bool p_forceCapi, bool p_legacyStore)
        {
            // A new GUID gives each generated key a fresh container name, so an existing key is
            // never overwritten.
            var keyname = Guid.NewGuid().ToString();
            KeyAlgorithm algorithm = p_cert.KeyAlgorithm;
            bool capiAlgorithm = algorithm == KeyAlgorithm.RSA || algorithm == KeyAlgorithm.DSA;

            CspParameters csp;
            // RSA and DSA go to CryptoAPI when it is forced or CNG is missing. ECDsa needs CNG, so
            // without CNG it falls to the unsupported branch.
            if (capiAlgorithm && (p_forceCapi || !CngSupport.IsAvailable))
            {
                csp = MsDotNetKeyContainer.CreateCspParameters(p_keyformat, keyname, p_machineKey);
            }
            else if ((capiAlgorithm || algorithm == KeyAlgorithm.ECDsa) && CngSupport.IsAvailable)
            {
                var cngParams = new CngKeyParameters(keyname, p_legacyStore, p_machineKey ? KeyStorageType.Machine : KeyStorageType.User);
                // Only the CSP parameters are kept. The container handle is disposed at once, and
                // the parameters are then used to attach the key to the certificate.
                using (MsKspKeyContainer cngContainer = MsKspKeyContainer.Create(p_keyformat, cngParams))
                    csp = cngContainer.GetCspParameters();
            }
            else
            {
                throw new CryptographicException("Key algorithm is not supported.");
            }

            if (csp == null)
                throw new CryptographicException("Unable to create key container.");

            WindowsCertificateHelper.AssignPrivateKey(p_cert, csp);
        }

        [SupportedOSPlatform("windows")]
        public static byte[] SignCapiCert(CertificatePrimitive p_cert, CspParameters p_capiParams, string hashAlgorithmName)
        {
            // The certificate is re-imported from its export, so the key assignment below affects
            // a private copy and not the caller's instance; the copy is disposed when signing
            // ends.
            using (p_cert = new CertificatePrimitive(p_cert.Export()))
            {
                WindowsCertificateHelper.AssignPrivateKey(p_cert, p_capiParams);

                using (MsSignatureManager signature_manager = new MsSignatureManager())
                {
                    signature_manager.SetCertificate(p_cert);
                    return signature_manager.SignHash(hashAlgorithmName);
                }
            }
        }

        [SupportedOSPlatform("windows")]
        public static byte[] SignCapiCert(CertificatePrimitive p_cert, KeyFormat p_keyformat, string p_hashAlgorithm)
        {
            // Kept outside the try so the finally block can release the parameters whether signing
            // succeeds or throws.
            CspParameters csp = null;
            try
            {
                string containerName = p_cert.GetKeyContainerName();
                switch (p_cert.KeyAlgorithm)
                {
                    case KeyAlgorithm.RSA:
                    case KeyAlgorithm.DSA:
                        // For RSA and DSA, the machine or user store comes from the global
                        // CryptoSettings and not from a parameter.
                        csp = MsDotNetKeyContainer.CreateCspParameters(p_keyformat, containerName, CryptoSettings.UseMachineKeyStore);
                        break;
                    case KeyAlgorithm.ECDsa:
                    {
                        // The ECDsa container uses the default storage type and no legacy-store
                        // write.
                        using (MsKspKeyContainer cng_container = MsKspKeyContainer.Create(p_keyformat, new CngKeyParameters(containerName)))
                            csp = cng_container.GetCspParameters();
                        break;
                    }
                    // Thrown inside the try block, but csp is still null at this point, so the
                    // finally block does nothing.
                    default: throw new CryptographicException("KeyAlgorithm." + p_cert.KeyAlgorithm.ToString() + " is not supported.");
                }

                if (csp == null)
                    throw new CryptographicException(Locale.WinCreateCspParametersFailed);
                return SignCapiCert(p_cert, csp, p_hashAlgorithm);
            }
            finally
            {
                if (csp != null) // free CspParameters
                    WindowsCertificateHelper.DisposeKey(csp, true);
            }
        }
    }

    internal class CngKeyParameters
    {
        private string _containerName;
        private bool _writeToLegacyStore;
        private KeyStorageType _storageType;
        /// <summary>
        /// With no arguments, the container name is a fresh GUID, the legacy store is not written,
        /// and the storage type is Default.
        /// </summary>
        public CngKeyParameters() : this(Guid.NewGuid().ToString()) { }
        public CngKeyParameters(string p_containerName) : this(p_containerName, false, KeyStorageType.Default) { }
        public CngKeyParameters(string p_containerName, KeyStorageType p_storageType) : this(p_containerName, false, p_storageType) { }
        public CngKeyParameters(string p_containerName, bool p_writeToLegacyStore, KeyStorageType p_storageType)
        {
            ContainerName = p_containerName;
            WriteToLegacyStore = p_writeToLegacyStore;
            StorageType = p_storageType;
        }
        public string ContainerName
        {
            get { return _containerName; }
            private set { _containerName = value; }
        }
        public bool WriteToLegacyStore
        {
            get { return _writeToLegacyStore; }
            private set { _writeToLegacyStore = value; }
        }
        public KeyStorageType StorageType
        {
            get { return _storageType; }
            private set { _storageType = value; }
        }
        public bool IsMachineKey { get { return StorageType == KeyStorageType.Machine; } }
        /// <summary>
        /// Turns the settings into NCrypt creation flags. For example, a machine key also written
        /// to the legacy store gives 0x200 | 0x20 = 0x220, while Default or User storage without
        /// legacy writing gives 0.
        /// </summary>
        public uint GetKeyFlags()
        {
            uint flags = 0;
            if (WriteToLegacyStore)
                flags |= 0x200; // NCRYPT_WRITE_KEY_TO_LEGACY_STORE_FLAG
            if (StorageType == KeyStorageType.Machine)
                flags |= 0x20; // NCRYPT_MACHINE_KEY_FLAG
            return flags;
        }
    }
}
