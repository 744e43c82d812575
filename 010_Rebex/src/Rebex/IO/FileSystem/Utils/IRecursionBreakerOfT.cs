using System;

namespace Rebex.IO.FileSystem.Utils
{
	/// <summary>
	/// A recursion breaker providing a result of type <typeparamref name="T"/>.
	/// </summary>
	internal interface IRecursionBreaker<T> : IRecursionBreaker, IDisposable
	{
		/// <summary>
		/// Its T flag shows a stored result is present, and then O is returned in place of running
		/// the call.
		/// </summary>
		HBO<T> GetResult();
	}
}
