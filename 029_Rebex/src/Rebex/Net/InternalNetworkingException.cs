/*
 * Declares an exception with no members of its own, whose constructors pass any message, inner
 * exception or serialization data straight to System.Exception.
 */
namespace Rebex.Net
{
    class InternalNetworkingException : System.Exception
    {
        // Constructors
        public InternalNetworkingException()
        {
        }
        public InternalNetworkingException(string message)
            : base(message)
        {
        }
        public InternalNetworkingException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
        /// <summary>
        /// Deserialization goes through this constructor, and the base class rebuilds its state
        /// from the serialized data.
        /// </summary>
        protected InternalNetworkingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

    }
}
