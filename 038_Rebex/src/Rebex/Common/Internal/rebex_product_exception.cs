using System;

namespace Rebex.Common.Internal
{
    /// <summary>
    /// Represents an exception that occurred inside Rebex component.
    /// This is an internal class and should not be used by client code.
    /// </summary>
    internal class rebex_product_exception : Exception
    {
        /// <summary>
        /// Message falls back to the default text from Exception.
        /// </summary>
        public rebex_product_exception()
        {
        }

        public rebex_product_exception(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception in InnerException, so its own stack trace stays available.
        /// </summary>
        public rebex_product_exception(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
