/*
 * Exception type that wraps another exception as its inner cause.
 */
namespace Rebex
{
	using System;
	#region Error Wrapping

	internal class NoWrap : System.Exception
	{
		/// <summary>
		/// Takes its message from the wrapped exception.
		/// </summary>
		public NoWrap(System.Exception inner) : this(inner.Message, inner)
		{
		}
		
		public NoWrap(string message, System.Exception inner) : base(message, inner)
		{
		}
	}
	#endregion
}
