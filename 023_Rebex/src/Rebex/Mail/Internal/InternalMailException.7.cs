/*
 * Declares an internal exception type for mail code whose constructors pass the message and cause
 * straight to System.Exception.
 */
namespace Rebex.Mail.Internal;

internal class InternalMailException : global::System.Exception
{
    public InternalMailException() { }

    public InternalMailException(global::System.String message) : base(message) { }

    /// <summary>
    /// Keeps the underlying exception available as InnerException for callers.
    /// </summary>
    public InternalMailException(global::System.String message, global::System.Exception innerException) : base(message, innerException) { }
}
