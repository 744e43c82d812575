/*
 * Wraps another exception as its inner exception, copying its message unless one is given.
 */
namespace Rebex
{
	internal class ExceptionWrapper: System.Exception
	{
		/// <summary>
		/// A null inner throws NullReferenceException, since inner.Message is read first.
		/// </summary>
		public ExceptionWrapper(System.Exception inner): this(inner.Message, inner)
		{
		}

		public ExceptionWrapper(string message, System.Exception inner): base(message, inner)
		{
		}
	}
}
