/*
 * Abstract base that hands both constructor arguments to ehelt unchanged; subclasses must
 * implement CreateAsyncOperation.
 */
using lhsry;

namespace lhsry
{
	#region AsyncOperationSource

	abstract internal class AsyncOperationSource
		: ehelt
	{
		/// <summary>
		/// Each concrete subclass decides how the returned eerwb is built.
		/// </summary>
		public abstract eerwb CreateAsyncOperation();

		public AsyncOperationSource(njlxz context, zshno options)
			: base(context, options)
		{
		}
	}

	#endregion
}
