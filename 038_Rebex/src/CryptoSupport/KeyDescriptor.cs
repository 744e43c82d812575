/*
 * Describes an asymmetric key by its algorithm plus either a named parameter or a key size, and
 * turns that description into an identifier string. GetIdentifier builds the identifier on its
 * first non-empty call and caches it, so later property changes do not alter an identifier that is
 * already cached.
 */
using Rebex.Security.Cryptography;

#nullable disable
namespace CryptoSupport
{
  internal class KeyDescriptor
  {
    private string cachedIdentifier;
    private AsymmetricKeyAlgorithmId algorithm;
    private string parameterName;
    private int? keySize;

    public KeyDescriptor()
    {
      this.ParameterName = string.Empty;
      this.KeySize = new int?();
      this.cachedIdentifier = (string) null;
    }

    public AsymmetricKeyAlgorithmId Algorithm
    {
      get => this.algorithm;
      set => this.algorithm = value;
    }

    public string ParameterName
    {
      get => this.parameterName;
      set => this.parameterName = value;
    }

    public int? KeySize
    {
      get => this.keySize;
      set => this.keySize = value;
    }

    public bool HasParameterName => !string.IsNullOrEmpty(this.ParameterName);

    /// <summary>
    /// Empty means there is no parameter name and the key size is null or at most zero; for
    /// example, KeySize 0 counts as empty and 256 does not.
    /// </summary>
    public bool IsEmpty()
    {
      if (!string.IsNullOrEmpty(this.ParameterName))
        return false;
      int? size = this.KeySize;
      if (!size.HasValue)
        return true;
      size = this.KeySize;
      return size.GetValueOrDefault() <= 0 & size.HasValue;
    }

    public override string ToString() => Rebex.StringUtil.Format(StringTable.Get(62444), (object) this.Algorithm, (object) this.ParameterName, (object) this.KeySize);

    public string GetIdentifier()
    {
      if (this.IsEmpty())
        return string.Empty;
      if (this.cachedIdentifier == null)
        this.cachedIdentifier = this.HasParameterName ? Rebex.StringUtil.Concat(new string[]
        {
          this.Algorithm.ToString().ToLowerInvariant(),
          StringTable.Get(18532),
          StringTable.Get(62397),
          StringTable.Get(18532),
          this.ParameterName
        }) : Rebex.StringUtil.ConcatObjects(new object[] { this.Algorithm.ToString().ToLowerInvariant(), this.KeySize });
      return this.cachedIdentifier;
    }
  }
}
