/*
 * Declares an assembly-internal exception type that adds no members of its own and only passes any
 * message and inner exception to System.Exception.
 */
namespace Rebex.Common.Internal
{
	internal class InternalException : global::System.Exception
	{
		public InternalException()
		{
		}

		public InternalException(global::System.String message) : base(message)
		{
		}

		public InternalException(global::System.String message, global::System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
