namespace swhhl;


/// <summary>
/// Represents information about a VFS node provider.
/// </summary>
internal class ProviderWrapperOptions
{
  /// <summary>
  /// Contains unique GUID.
  /// </summary>
  private cmpgd id;

  /// <summary>
  /// Initializes instance of this object.
  /// </summary>
  public ProviderWrapperOptions()
  {
    // Every optional wrapper is off by default, so the options add nothing until set.
    this.IsReadOnly = false;
    this.AllowAbort = false;
    this.EnableCaching = false;
    this.EnableLogging = false;
    // Each options instance gets its own new id.
    this.Id = new yjwvs();
    this.WrapperType = rirai.hmazw;
    this.RestrictCalls = false;
    this.TrackPerformance = false;
    this.EnableFilter = false;
  }

  /// <summary>
  /// Adds operation performance tracker above this provider.
  /// </summary>
  public bool TrackPerformance { get; set; }

  /// <summary>
  /// Adds operation abort controller above this provider.
  /// </summary>
  public bool AllowAbort { get; set; }

  /// <summary>
  /// Adds function call restrictor above this provider.
  /// </summary>
  public bool RestrictCalls { get; set; }

  /// <summary>
  /// Makes this provider read-only.
  /// </summary>
  public bool IsReadOnly { get; private set; }

  /// <summary>
  /// Adds path and node state caching above this provider.
  /// </summary>
  public bool EnableCaching { get; set; }

  /// <summary>
  /// Adds function call logging provider above this provider.
  /// </summary>
  public bool EnableLogging { get; set; }

  /// <summary>
  /// Contains unique GUID.
  /// </summary>
  public cmpgd Id
  {
    get
    {
        return this.id;
    }
    set
    {
        this.id = value;
    }
  }

  /// <summary>
  /// Wrapper type used by this entry.
  /// </summary>
  public rirai WrapperType { get; set; }

  /// <summary>
  /// Adds filter above this provider.
  /// </summary>
  public bool EnableFilter { get; set; }
}
