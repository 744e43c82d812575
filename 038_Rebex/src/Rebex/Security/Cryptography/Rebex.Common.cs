namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Represents exceptions thrown by encryption and decryption algorithms.
    /// </summary>
    internal class CryptographicException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographicException">CryptographicException</see> class,
        /// </summary>
        public CryptographicException()
        {
            // Construct an default instance of this exception
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographicException">CryptographicException</see> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public CryptographicException(string message) : base(message)
        {
            // Construct an instance of this exception with a specified error message
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CryptographicException">CryptographicException</see> class
        /// with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception.  If the <paramref name="inner">inner</paramref>
        /// parameter is not a null reference (<b>Nothing</b> in Visual Basic), the current exception is raised in a <b>catch</b> block handling
        /// the inner exception.</param>
        public CryptographicException(string message, System.Exception inner) : base(message, inner)
        {
            // Construct an instance of this exception with a specified error message
            // and a reference to the inner exception that is the cause of this exception.
        }
    }
}
