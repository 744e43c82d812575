using Rebex.Mail;
namespace alvodor
{
  ///<summary>Global error messages.</summary>
  internal class ErrorMessages
  {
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
    public const string MethodFailed = "{0} failed: {1}";

    /// <summary>
    /// Executing {0} method.
    /// </summary>
    public const string ExecutingMethod = "Executing {0} method.";

    /// <summary>
    /// {0} succeeded.
    /// </summary>
    public const string MethodSucceeded = "{0} succeeded.";

    /// <summary>
    /// Authentication method '{0}' is not token-based.
    /// </summary>
    public const string AuthenticationNotTokenBased = "Authentication method '{0}' is not token-based.";

    /// <summary>
    /// The private constructor keeps this holder of constant texts from being instantiated; the
    /// placeholders in the texts are filled by string formatting at the call site.
    /// </summary>
    private ErrorMessages()
    {
    }
  }
}
