/*
 * An internal exception type for network socket errors; each constructor passes its arguments
 * straight to System.Exception.
 */
namespace Rebex.Internal
{
    internal class NetworkSocketException : System.Exception
    {
        public NetworkSocketException()
        {
        }

        public NetworkSocketException(string message) : base(message)
        {
        }

        public NetworkSocketException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Used when the exception is rebuilt from serialized data, restoring the base exception's
        /// state.
        /// </summary>
        protected NetworkSocketException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }   
}
