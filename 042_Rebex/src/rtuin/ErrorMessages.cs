namespace rtuin {
  /// <summary>
  /// Fixed message texts; the format strings expect the arguments listed with each.
  /// </summary>
  internal class ErrorMessages {
    /// <summary>
    /// Ews object was disposed.
    /// </summary>
    public const string ObjectDisposed = "Ews object was disposed.";

    /// <summary>
    /// At least one search parameter must be specified.
    /// </summary>
    public const string NoSearchParameter = "At least one search parameter must be specified.";

    /// <summary>
    /// Lower bound is greater that upper bound.
    /// </summary>
    public const string LowerBoundGreaterThanUpperBound = "Lower bound is greater that upper bound.";

    /// <summary>
    /// {0} failed: {1}
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// 1 = message
    /// </remarks>
    public const string MethodFailed = "{0} failed: {1}";

    /// <summary>
    /// Executing {0} method.
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// </remarks>
    public const string ExecutingMethod = "Executing {0} method.";

    /// <summary>
    /// {0} succeeded.
    /// </summary>
    /// <remarks>
    /// 0 = operation name
    /// </remarks>
    public const string MethodSucceeded = "{0} succeeded.";

    /// <summary>
    /// Authentication method '{0}' is not token-based.
    /// </summary>
    public const string AuthenticationNotTokenBased = "Authentication method '{0}' is not token-based.";

    /// <summary>
    /// Private constructor so the class is used only for its constants.
    /// </summary>
    private ErrorMessages() { }
  }
}
