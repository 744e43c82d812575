/*
 * Abstract base that forwards source and options upward; subclasses must implement CreateResult.
 */
namespace mzyzs
{
	internal abstract class AbstractResultProvider : nlrwm
	{
		/// <summary>
		/// Each subclass decides how the result is built.
		/// </summary>
		public abstract iiwvy CreateResult();

		public AbstractResultProvider(mhtvw source, ptdwd options) : base(source, options)
		{
		}
	}
}
