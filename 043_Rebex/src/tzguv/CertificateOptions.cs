/*
 * Holds mutable settings for resolving a certificate: private-key and chain flags, a password or
 * dmplu provider, caching, key-set options and a wxctx context. The constructor turns caching on
 * and sets KeyOptions to DefaultKeyOptions, the same values the DefaultValue attributes advertise.
 */
using Rebex.Security.Certificates;
using System.ComponentModel;

namespace tzguv
{
  public class CertificateOptions
  {
    private const bool DefaultUseCache = true;
    private const KeySetOptions DefaultKeyOptions = (KeySetOptions) 4609;
    private bool requirePrivateKey;
    private bool includeChain;
    private string password;
    private dmplu passwordProvider;
    private bool useCache;
    private KeySetOptions keyOptions;
    private wxctx context;
    /// <summary>
    /// Single shared instance; any change made to it is seen by every holder of Default.
    /// </summary>
    internal static readonly CertificateOptions Default = new CertificateOptions();

    [DefaultValue(false)]
    public bool RequirePrivateKey
    {
      get => this.requirePrivateKey;
      set => this.requirePrivateKey = value;
    }

    [DefaultValue(false)]
    public bool IncludeChain
    {
      get => this.includeChain;
      set => this.includeChain = value;
    }

    [DefaultValue(null)]
    public string Password
    {
      get => this.password;
      set => this.password = value;
    }

    [DefaultValue(null)]
    public dmplu PasswordProvider
    {
      get => this.passwordProvider;
      set => this.passwordProvider = value;
    }

    [DefaultValue(DefaultUseCache)]
    public bool UseCache
    {
      get => this.useCache;
      set => this.useCache = value;
    }

    [DefaultValue(DefaultKeyOptions)]
    public KeySetOptions KeyOptions
    {
      get => this.keyOptions;
      set => this.keyOptions = value;
    }

    [DefaultValue(null)]
    public wxctx Context
    {
      get => this.context;
      set => this.context = value;
    }

    /// <summary>
    /// Other fields keep their type defaults: false flags and a null password, provider and
    /// context.
    /// </summary>
    public CertificateOptions()
    {
      this.UseCache = DefaultUseCache;
      this.KeyOptions = DefaultKeyOptions;
    }

    /// <summary>
    /// Shallow copy: PasswordProvider and Context still refer to the same objects as the original.
    /// </summary>
    internal CertificateOptions Clone() => (CertificateOptions) this.MemberwiseClone();
  }
}
