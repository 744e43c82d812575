/*
 * Holds the identifying data of one asymmetric algorithm: its textual name, CNG algorithm tag,
 * BCrypt algorithm name and AsymmetricKeyAlgorithmId. The values are validated once in the
 * constructor and are read-only afterwards, and a tag for wrapped keys is derived from the main
 * tag at construction.
 */
namespace Rebex.Security.Cryptography.Cng.Internal;

using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Cng;

/// <summary>
/// Describes an asymmetric key algorithm by its name, CNG tags and identifier.
/// </summary>
internal class AsymmetricKeyAlgorithmDescriptor
{
    [NoAutoPropertyTemplate]
    private BCryptAlgorithmName _algorithmName;

    private string _name;
    private BCryptAsymmetricAlgorithmTag _tag;
    private BCryptAsymmetricAlgorithmTag _wrappedKeyTag;
    private AsymmetricKeyAlgorithmId _keyAlgorithmId;

    public AsymmetricKeyAlgorithmDescriptor(string name, BCryptAsymmetricAlgorithmTag algorithmTag, BCryptAlgorithmName algorithmName, AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId)
    {
        if (String.IsNullOrEmpty(name))
            throw new ArgumentException(nameof(name));
        // A zero tag is accepted only for RSA, DSA, ML-DSA and ML-KEM; every other algorithm must
        // supply a nonzero tag.
        if (algorithmTag == 0 && !DoesAlgorithmUseCngAlgNameMethodForItsAlgId(algorithmName))
            throw new ArgumentException(nameof(algorithmTag));
        // Identifiers not defined in the enum are rejected, except the value 9, which is accepted
        // too.
        if (!Enum.IsDefined(typeof(AsymmetricKeyAlgorithmId), asymmetricKeyAlgorithmId) &&
            asymmetricKeyAlgorithmId != (AsymmetricKeyAlgorithmId)9)
            throw new ArgumentException(nameof(asymmetricKeyAlgorithmId));

        Name = name;
        AlgorithmTag = algorithmTag;
        _algorithmName = algorithmName;
        AsymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
        // Always derived from the main tag through TranslateTag, never set on its own.
        WrappedKeyAlgorithmTag = AsymmetricKeyAlgorithmWithBCryptKeyHandle.TranslateTag(algorithmTag);
    }

    /// <summary>
    /// Returns true for algorithms that may be described without an algorithm tag.
    /// </summary>
    /// <param name="algorithmName">The CNG algorithm name.</param>
    /// <returns>True if no algorithm tag is required.</returns>
    private static bool DoesAlgorithmUseCngAlgNameMethodForItsAlgId(BCryptAlgorithmName algorithmName)
    {
        // RSA and DSA compare the whole BCryptAlgorithmName, while ML-DSA and ML-KEM compare only
        // its Algorithm string, ordinally and case-sensitively.
        return algorithmName.Equals(BCryptAlgorithmName.Rsa) ||
               algorithmName.Algorithm.Equals("ML-DSA") ||
               algorithmName.Algorithm.Equals("ML-KEM") ||
               algorithmName.Equals(BCryptAlgorithmName.Dsa);
    }

    public string Name
    {
        get => _name;
        private set => _name = value;
    }

    public BCryptAsymmetricAlgorithmTag AlgorithmTag
    {
        get => _tag;
        private set => _tag = value;
    }

    public BCryptAsymmetricAlgorithmTag WrappedKeyAlgorithmTag
    {
        get => _wrappedKeyTag;
        private set => _wrappedKeyTag = value;
    }

    public BCryptAlgorithmName BCryptAlgorithmName => _algorithmName;

    public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId
    {
        get => _keyAlgorithmId;
        private set => _keyAlgorithmId = value;
    }

    public override string ToString()
    {
        return StringUtil.Format("Name: {0}", Name);
    }
}
