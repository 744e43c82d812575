namespace Rebex
{
    using System;

    /// <summary>
    /// The exception that is thrown when a library is used in contradiction of the library's agreement (License and/or Functional specification).
    /// </summary>
    internal class AgreementViolationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <b>AgreementViolationException</b> class.
        /// </summary>
        public AgreementViolationException() { }

        /// <summary>
        /// Initializes a new instance of the <b>AgreementViolationException</b> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public AgreementViolationException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <b>AgreementViolationException</b> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message string.</param>
        /// <param name="innerException">The inner exception reference.</param>
        public AgreementViolationException(string message, Exception innerException) : base(message, innerException) { }

    }
}
