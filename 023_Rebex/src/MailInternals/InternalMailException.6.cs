/*
 * An exception type whose constructors pass the message and inner exception on to
 * System.Exception.
 */
namespace MailInternals {
    /// <summary>
    /// With no access modifier, this class is visible only inside its own assembly.
    /// </summary>
    class InternalMailException : System.Exception {
        public InternalMailException() { }
        public InternalMailException(string message) : base(message) { }
        public InternalMailException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
