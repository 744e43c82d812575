// ReSharper disable once CheckNamespace

namespace Rebex
{
	/// <summary>
	/// Wraps another exception as its inner exception, copying its message unless one is supplied.
	/// </summary>
	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// Reads exc.Message, so a null exc throws NullReferenceException.
		/// </summary>
		public WrappedException(System.Exception exc)
			: this(exc.Message, exc) { }
		
		public WrappedException(string message, System.Exception exc)
			: base(message, exc) { }
	}
}
