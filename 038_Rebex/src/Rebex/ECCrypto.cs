/*
 * Wraps the platform's ECDiffieHellman and ECDsa algorithms in AsymmetricAlgorithmWrapper
 * subclasses that provide EC key agreement and EC signing. The ECDH class looks up
 * ECDiffieHellman, its two Create overloads, ExportParameters and the PublicKey property by
 * reflection once, in its static constructor; its factories and DeriveKey then call through those
 * cached members. The ECDSA class does the same only for the two ECDsa.Create overloads. Both
 * answer IsSupported per curve OID. For a second group of OIDs they build a test key once and keep
 * the result in static flags. DeriveKey decodes the peer's public key into a temporary ECDH object
 * on the same curve and asks the inner key for the shared secret.
 */
using System;
using System.Reflection;

namespace Rebex
{
    namespace Net
    {
        using System.Security.Cryptography;

        /// <summary>
        /// ECDH key agreement over an ECDiffieHellman instance that is reached only through
        /// reflection. The inner object is created by the static Create overloads or adopted from
        /// an existing AsymmetricAlgorithm.
        /// </summary>
        internal class DHCryptoServiceProviderEC : AsymmetricAlgorithmWrapper, IKeyAgreement
        {
            /// <summary>
            /// Set only as the last step of the static constructor, so a non-null value means every
            /// lookup there succeeded.
            /// </summary>
            private static readonly Type EcdhKey;
            private static readonly Type EcdhPublic;
            private static readonly MethodInfo EcdhCreate1;
            private static readonly MethodInfo EcdhCreate2;
            private static readonly MethodInfo EcdhExport;
            private static readonly PropertyInfo EcdhExportPublicKey;

            /// <summary>
            /// Per-instance secret-derivation method. It is chosen in Create from the runtime major
            /// version and the concrete type of the inner key.
            /// </summary>
            private readonly MethodInfo deriveSecretAgreementMethod;

            /// <summary>
            /// Cache for the probe in IsSupported. Once brainpoolChecked is true,
            /// brainpoolSupported is returned without building another test key.
            /// </summary>
            private static bool brainpoolChecked;
            private static bool brainpoolSupported;

            private static bool IsEcdhKeyAvailable => EcdhKey != null;

            /// <summary>
            /// Each lookup returns early on failure, which leaves EcdhKey null and
            /// IsEcdhKeyAvailable false. The empty catch does the same for any exception thrown
            /// during reflection.
            /// </summary>
            static DHCryptoServiceProviderEC()
            {
                try
                {
                    if (!CoreApplicationModel.IsSupported)
                        return;

                    // The type is found by name in the assembly that defines ECDsa. If that
                    // assembly lacks it, every static field stays null.
                    var ecdhKey = typeof(ECDsa).Assembly.GetType("System.Security.Cryptography.ECDiffieHellman");
                    if (ecdhKey == null)
                        return;

                    EcdhCreate1 = ecdhKey.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECCurve) }, null);
                    // The return-type check makes sure the overload found is the factory that
                    // returns ECDiffieHellman.
                    if (EcdhCreate1 == null || EcdhCreate1.ReturnType != ecdhKey)
                        return;

                    EcdhCreate2 = ecdhKey.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECParameters) }, null);
                    if (EcdhCreate2 == null || EcdhCreate2.ReturnType != ecdhKey)
                        return;

                    EcdhExport = ecdhKey.GetMethod("ExportParameters", BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(bool) }, null);
                    if (EcdhExport == null || EcdhExport.ReturnType != typeof(ECParameters))
                        return;

                    EcdhPublic = typeof(ECDsa).Assembly.GetType("System.Security.Cryptography.ECDiffieHellmanPublicKey");
                    if (EcdhPublic == null)
                        return;

                    EcdhExportPublicKey = ecdhKey.GetProperty("PublicKey", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, EcdhPublic, new Type[0], null);
                    if (EcdhExportPublicKey == null)
                        return;

                    // EcdhCreate1, EcdhCreate2 and EcdhExport may already be set after an early
                    // return, but IsEcdhKeyAvailable tests only this field.
                    EcdhKey = ecdhKey;
                }

                catch
                {
                }
            }

            /// <summary>
            /// Returns false for every OID when reflection setup failed. The first three OIDs are
            /// accepted outright, and any OID outside both groups is rejected. The second group is
            /// settled by creating and disposing a key from
            /// EllipticCurveHelper.CreateTestParameters through EcdhCreate2.
            /// </summary>
            public static bool IsSupported(string oid)
            {
                if (!IsEcdhKeyAvailable)
                    return false;

                if (oid == "1.2.840.10045.3.1.7" ||
                    oid == "1.3.132.0.34" ||
                    oid == "1.3.132.0.35")
                {
                    return true;
                }

                if (oid != "1.3.36.3.3.2.8.1.1.7" &&
                    oid != "1.3.36.3.3.2.8.1.1.11" &&
                    oid != "1.3.36.3.3.2.8.1.1.13")
                {
                    return false;
                }

                // After the first probe, the cached answer is returned for all three OIDs in the
                // second group.
                if (brainpoolChecked)
                    return brainpoolSupported;

                ECParameters eca = EllipticCurveHelper.CreateTestParameters();
                try
                {
                    ((AsymmetricAlgorithm)EcdhCreate2.Invoke(null, new object[] { eca })).Dispose();
                    brainpoolSupported = true;
                    return true;
                }
                catch
                {
                    // A failed probe leaves brainpoolSupported false. Because the finally block
                    // still marks the check as done, later calls also return false.
                    return false;
                }
                finally
                {
                    brainpoolChecked = true;
                }
            }

            /// <summary>
            /// Generates a new key on the given curve. Reflection wraps any exception thrown by the
            /// factory in TargetInvocationException, so the inner exception is unwrapped into a
            /// CryptographicException.
            /// </summary>
            public static DHCryptoServiceProviderEC Create(ECCurve curve)
            {
                object key;
                try
                {
                    key = EcdhCreate1.Invoke(null, new object[]
                    {
                        curve
                    });
                }
                catch (TargetInvocationException e)
                {
                    throw new CryptographicException("Unable to generate key.", e.InnerException);
                }

                // The new key belongs to this wrapper, and failure to find a derivation method
                // throws instead of returning null.
                return Create(key, true, true);
            }

            /// <summary>
            /// Builds the key from explicit parameters. DeriveKey uses this path to import the
            /// peer's public point.
            /// </summary>
            public static DHCryptoServiceProviderEC Create(ECParameters ecdhParameters)
            {
                object key;
                try
                {
                    key = EcdhCreate2.Invoke(null, new object[] { ecdhParameters });
                }
                catch (TargetInvocationException e)
                {
                    throw new CryptographicException("Unable initialize from parameters.", e.InnerException);
                }

                return Create(key, true, true);
            }

            /// <summary>
            /// Validates that the object is an ECDiffieHellman and resolves the derivation method
            /// for its concrete type. Each failure either throws CryptographicException or returns
            /// null, depending on throwOnFailure.
            /// </summary>
            private static DHCryptoServiceProviderEC Create(object fromKeyAlgorithm, bool throwOnFailure, bool ownsAlgorithm)
            {
                if (EcdhKey == null)
                    return null;

                if (!(fromKeyAlgorithm is AsymmetricAlgorithm akilv) || !EcdhKey.IsInstanceOfType(akilv))
                {
                    if (throwOnFailure)
                        throw new CryptographicException("ECDiffieHellman algorithm expected.");
                    return null;
                }

                // On runtime major version 7, if the object has a non-public _wrapped field
                // holding another ECDiffieHellman, that inner object becomes the one used for
                // derivation and export.
                if (Environment.Version.Major == 7)
                {
                    var wrappedField = akilv.GetType().GetField("_wrapped", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (wrappedField != null)
                    {
                        if (wrappedField.GetValue(akilv) is AsymmetricAlgorithm wrappedCng && EcdhKey.IsInstanceOfType(wrappedCng))
                            akilv = wrappedCng;
                    }
                }

                MethodInfo deriveSecretAgreementMethod;
                // Version 8 and later use the public DeriveRawSecretAgreement(publicKey). Earlier
                // versions use a non-public DeriveSecretAgreement(publicKey, IncrementalHash).
                // DeriveKey branches on the same version test to build a matching argument list.
                if (Environment.Version.Major >= 8)
                {
                    deriveSecretAgreementMethod = akilv.GetType().GetMethod("DeriveRawSecretAgreement", BindingFlags.Public | BindingFlags.Instance, null, new[] { EcdhPublic }, null);
                }
                else
                {
                    deriveSecretAgreementMethod = akilv.GetType().GetMethod("DeriveSecretAgreement", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { EcdhPublic, typeof(IncrementalHash) }, null);
                }

                // The method must also return byte[], because DeriveKey casts the invoke result to
                // that type.
                if (deriveSecretAgreementMethod == null || deriveSecretAgreementMethod.ReturnType != typeof(byte[]))
                {
                    if (throwOnFailure)
                        throw new CryptographicException("Unsupported instance of ECDiffieHellman algorithm.");
                    return null;
                }

                return new DHCryptoServiceProviderEC(
                    akilv,
                    deriveSecretAgreementMethod,
                    ownsAlgorithm);
            }

            /// <summary>
            /// Adopts an existing algorithm with throwOnFailure false, so an object that is not a
            /// usable ECDiffieHellman yields null instead of an exception.
            /// </summary>
            public static DHCryptoServiceProviderEC Create(AsymmetricAlgorithm fromKeyAlgorithm, bool ownsAlgorithm)
            {
                return Create(fromKeyAlgorithm, false, false);
            }

            /// <summary>
            /// Decodes the encoded public key, stamps it with this key's curve name, and turns it
            /// into ECParameters that the second factory imports as a new owned instance.
            /// </summary>
            private static DHCryptoServiceProviderEC CreateImportedPublicKey(string curve, byte[] publicKey)
            {
                EcPublicKeyInfo keyInfo = EllipticCurveHelper.DecodePublicKey(publicKey);
                keyInfo.Curve = curve;
                return Create(EllipticCurveHelper.ToParameters(keyInfo));
            }

            private DHCryptoServiceProviderEC(AsymmetricAlgorithm inner, MethodInfo deriveSecretAgreementMethod, bool ownsAlgorithm)
                : base(inner, ownsAlgorithm)
            {
                this.deriveSecretAgreementMethod = deriveSecretAgreementMethod;
            }

            public override Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId => Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH;

            /// <summary>
            /// Curve-specific name formed by prefixing CurveName; for example, a CurveName of X
            /// yields "ecdh-sha2-X".
            /// </summary>
            public override string SignatureAlgorithmName => "ecdh-sha2-" + CurveName;

            /// <summary>
            /// Returns the shared secret computed from the inner private key and the peer's encoded
            /// public key. It returns null when no derivation method is set, when the imported key
            /// has no PublicKey value, or when the derivation call throws.
            /// </summary>
            public byte[] DeriveKey(byte[] otherPartyPublicKey)
            {
                if (deriveSecretAgreementMethod == null)
                    return null;

                // The imported peer key is a temporary wrapper, and the using block disposes it
                // once its PublicKey value has been read and used.
                using (var other = CreateImportedPublicKey(CurveName, otherPartyPublicKey))
                {
                    object publicKeyFromOtherParty;
                    try
                    {
                        // The PublicKey property yields an ECDiffieHellmanPublicKey, which is the
                        // parameter type both derivation methods were looked up with.
                        publicKeyFromOtherParty = EcdhExportPublicKey.GetValue(other.inner);
                        if (publicKeyFromOtherParty == null)
                            return null;

                        if (Environment.Version.Major >= 8)
                        {
                            return (byte[])deriveSecretAgreementMethod.Invoke(
                                inner,
                                new object[]
                                {
                                    publicKeyFromOtherParty
                                });
                        }
                        else
                        {
                            // The second argument fills the IncrementalHash parameter of the pre-8
                            // method and is passed as null.
                            return (byte[])deriveSecretAgreementMethod.Invoke(
                                inner,
                                new object[]
                                {
                                    publicKeyFromOtherParty,
                                    null,
                                });
                        }
                    }
                    catch (TargetInvocationException)
                    {
                        // Only exceptions raised inside the reflected calls are caught here.
                        // Errors from decoding or importing the peer key propagate to the caller.
                        return null;
                    }
                }
            }

            public override ECParameters ExportParameters(bool includePrivateParameters)
            {
                try
                {
                    // Invoked through reflection because the inner object is typed only as
                    // AsymmetricAlgorithm; failures are rethrown as CryptographicException with
                    // the original cause attached.
                    return (ECParameters)EcdhExport.Invoke(inner, new object[] { includePrivateParameters });
                }
                catch (TargetInvocationException e)
                {
                    throw new CryptographicException("Unable to export parameters.", e.InnerException);
                }
            }
        }

        /// <summary>
        /// ECDSA signing and verification over a platform ECDsa instance. Only the factory methods
        /// use reflection; signing, verification and export call ECDsa directly.
        /// </summary>
        internal class DSACryptoServiceProviderEC : AsymmetricAlgorithmWrapper
        {
            /// <summary>
            /// True only when both Create overloads were found with an ECDsa return type. When
            /// false, IsSupported rejects every OID.
            /// </summary>
            private static readonly bool ecdsaAvailable;

            private static readonly MethodInfo ecdsaCreate1;
            private static readonly MethodInfo ecdsaCreate2;

            private static bool brainpoolChecked;
            private static bool brainpoolSupported;

            static DSACryptoServiceProviderEC()
            {
                try
                {
                    var type = typeof(ECDsa);
                    ecdsaCreate1 = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECCurve) }, null);
                    if (ecdsaCreate1 == null || ecdsaCreate1.ReturnType != type)
                        return;

                    ecdsaCreate2 = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECParameters) }, null);
                    if (ecdsaCreate2 == null || ecdsaCreate2.ReturnType != type)
                        return;

                    ecdsaAvailable = true;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Uses the same OID groups and one-time probe as the ECDH class, with separate cache
            /// flags, and probes with ecdsaCreate2.
            /// </summary>
            public static bool IsSupported(string oid)
            {
                if (!ecdsaAvailable)
                    return false;

                if (oid == "1.2.840.10045.3.1.7" ||
                    oid == "1.3.132.0.34" ||
                    oid == "1.3.132.0.35")
                {
                    return true;
                }

                if (oid != "1.3.36.3.3.2.8.1.1.7" &&
                    oid != "1.3.36.3.3.2.8.1.1.11" &&
                    oid != "1.3.36.3.3.2.8.1.1.13")
                {
                    return false;
                }

                if (brainpoolChecked)
                    return brainpoolSupported;

                ECParameters eca = EllipticCurveHelper.CreateTestParameters();
                try
                {
                    ((AsymmetricAlgorithm)ecdsaCreate2.Invoke(null, new object[] { eca })).Dispose();
                    brainpoolSupported = true;
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    brainpoolChecked = true;
                }
            }

            public static DSACryptoServiceProviderEC Create(ECCurve curve)
            {
                // Exceptions from the reflected factory reach the caller wrapped in
                // TargetInvocationException, and the new key belongs to the wrapper.
                var ecdsa = (ECDsa)ecdsaCreate1.Invoke(null, new object[] { curve });
                return new DSACryptoServiceProviderEC(ecdsa, true);
            }

            public static DSACryptoServiceProviderEC Create(ECParameters ecdsaParameters)
            {
                var ecdsa = (ECDsa)ecdsaCreate2.Invoke(null, new object[] { ecdsaParameters });
                return new DSACryptoServiceProviderEC(ecdsa, true);
            }

            /// <summary>
            /// Returns null instead of throwing when the algorithm is not an ECDsa.
            /// </summary>
            public static DSACryptoServiceProviderEC Create(AsymmetricAlgorithm fromKeyAlgorithm, bool ownsAlgorithm)
            {
                var ecdsa = fromKeyAlgorithm as ECDsa;
                if (ecdsa == null)
                    return null;

                return new DSACryptoServiceProviderEC(ecdsa, ownsAlgorithm);
            }

            private DSACryptoServiceProviderEC(ECDsa inner, bool ownsAlgorithm)
                : base(inner, ownsAlgorithm)
            {
            }

            public override Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId => Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;

            public override string SignatureAlgorithmName => "ecdsa-sha2-" + CurveName;

            /// <summary>
            /// Pkcs1 is the only padding scheme this wrapper accepts; the hash goes to ECDsa
            /// unchanged.
            /// </summary>
            public override bool IsPaddingSupported(SignatureParameters parameters)
            {
                return parameters.PaddingScheme == SignaturePaddingScheme.Pkcs1;
            }

            /// <summary>
            /// Any scheme other than Pkcs1 throws before signing. The same check guards VerifyHash.
            /// </summary>
            public override byte[] SignHash(byte[] hash, SignatureParameters parameters)
            {
                if (parameters.PaddingScheme != SignaturePaddingScheme.Pkcs1)
                    throw new CryptographicException("Padding scheme is not supported for this algorithm.");

                return ((ECDsa)inner).SignHash(hash);
            }

            public override bool VerifyHash(byte[] hash, byte[] signature, SignatureParameters parameters)
            {
                if (parameters.PaddingScheme != SignaturePaddingScheme.Pkcs1)
                    throw new CryptographicException("Padding scheme is not supported for this algorithm.");

                return ((ECDsa)inner).VerifyHash(hash, signature);
            }

            /// <summary>
            /// Delegates directly to ECDsa.ExportParameters; private values are included only when
            /// requested.
            /// </summary>
            public override ECParameters ExportParameters(bool includePrivateParameters)
            {
                return ((ECDsa)inner).ExportParameters(includePrivateParameters);
            }
        }
    }
}
