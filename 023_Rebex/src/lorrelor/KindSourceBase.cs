/*
 * Abstract base whose wmtdq override returns the subclass-supplied Kind.
 */
namespace lorrelor
{
	internal abstract class KindSourceBase : bybia
	{
		public abstract ygobw Kind { get; }

		public KindSourceBase(tqsjf context, rqles settings) : base(context, settings)
		{
		}

		/// <summary>
		/// Subclasses implement Kind instead of overriding this.
		/// </summary>
		public override ygobw wmtdq()
		{
			return this.Kind;
		}
	}
}
