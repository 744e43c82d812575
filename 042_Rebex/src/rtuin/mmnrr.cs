namespace rtuin {
  /// <summary>
  /// Fixed message texts; the format strings expect the arguments listed with each.
  /// </summary>
  internal class mmnrr {
    /// <summary>
    /// Ews object was disposed.
    /// </summary>
    public const string skbml = "Ews object was disposed.";

    /// <summary>
    /// At least one search parameter must be specified.
    /// </summary>
    public const string sgfve = "At least one search parameter must be specified.";

    /// <summary>
    /// Lower bound is greater that upper bound.
    /// </summary>
    public const string ftunc = "Lower bound is greater that upper bound.";

    /// <summary>
    /// {0} failed: {1}
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// 1 = message
    /// </remarks>
    public const string qvzhv = "{0} failed: {1}";

    /// <summary>
    /// Executing {0} method.
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// </remarks>
    public const string rvsrh = "Executing {0} method.";

    /// <summary>
    /// {0} succeeded.
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// </remarks>
    public const string uaznp = "{0} succeeded.";

    /// <summary>
    /// Authentication method '{0}' is not token-based.
    /// </summary>
    public const string cqxqc = "Authentication method '{0}' is not token-based.";

    /// <summary>
    /// Private constructor so the class is used only for its constants.
    /// </summary>
    private mmnrr() { }
  }
}
