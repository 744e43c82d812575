using Rebex.IO.Compression ;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Base class for custom ZIP exceptions.
    /// </summary>
    internal class CustomZipException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomZipException"/> class without error message.
        /// </summary>
        protected CustomZipException() 
            : base (null)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomZipException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        internal CustomZipException(string message)
            : base (message)
        {
        }
    }
}
