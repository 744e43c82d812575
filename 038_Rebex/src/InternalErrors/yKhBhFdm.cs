/*
 * Defines two exception types that add no members of their own and only pass a message, plus an
 * optional inner exception, to System.Exception.
 */
namespace InternalErrors
{
    internal class CommonException : System.Exception
    {
        public CommonException(string message)
            : base(message)
        {
        }

        public CommonException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }


/// <summary>
/// Built the same way as CommonException but a separate type, so catch clauses can handle the two
/// apart.
/// </summary>
internal class CommonOperationException : System.Exception
    {
        public CommonOperationException(string message)
            : base(message)
        {
        }

        public CommonOperationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
