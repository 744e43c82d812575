/*
 * Declares an assembly-internal exception that carries a message and can chain the exception that
 * caused it.
 */
using Rebex.Common.Support;

namespace Rebex.Common.Support
{
    internal class InternalException : System.Exception
    {
        public InternalException(string msg): base(msg)
        {
        }
        
        public InternalException(string msg, System.Exception innerException): base(msg, innerException)
        {
        }
    }
}
