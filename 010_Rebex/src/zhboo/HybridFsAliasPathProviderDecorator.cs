using Rebex.IO.FileSystem.Providers;

namespace zhboo {
  /// <summary>
  /// Provides alias paths for hybrid <see cref="T:Rebex.IO.FileSystem.FileSystem"/> where the local and remote paths are different.
  /// </summary>
  internal class HybridFsAliasPathProviderDecorator : airpm {
    private const string DisplayName = "HybridFsAliasPathProviderDecorator";
    /// <summary>
    /// See base class constructor.
    /// </summary>
    public HybridFsAliasPathProviderDecorator(nodok provider, snard options) : base(provider, options) {
    }
    /// <summary>
    /// Gets the path.
    /// </summary>
    /// <value>The path.</value>
    public override string eijmh {
      get {
        tirxg();
        return mvosb.shetk.weldb;
      }
    }
    protected override czzjq wwqic(czzjq item, sncjv options) {
      // Passes this decorator, not the wrapped provider, together with the item and options.
      return kynnk.xnbyp(item, options, this);
    }
    /// <summary>
    /// For internal use only.
    /// </summary>
    public override string ToString() {
      // Always returns the fixed display name, so the text never depends on the wrapped provider
      // or options.
      return DisplayName;
    }
  }
}
