/*
 * Provides a path-provider decorator that resolves paths through aliases. Each redirection request
 * goes to ResultsAggregator.GetAliasedPath together with the operation and this decorator. The
 * system root is reported as the namer's root path.
 */
namespace HybridFs
{
	#region internal class AliasPathProviderDecorator : RedirectingPathProviderDecorator

	internal class AliasPathProviderDecorator : RedirectingPathProviderDecorator
	{
		#region Constructors

		public AliasPathProviderDecorator(IPathNamer namer, IPathProvider innerPathProvider)
			: base(namer, innerPathProvider)
		{
		}

		#endregion

		#region Overridden Properties

		public override string SystemRootPath
		{
			get
			{
				// The base-class check runs before the namer's root is read.
				EnsureSupportsQuickPathOperations();
				return Namer.Root.Path;
			}
		}
		#endregion

		#region Overridden Methods

		protected override RedirectedPath GetRedirectedPath(RedirectedPath path, PathOp op)
		{
			// The decorator passes itself so the aggregator can work against this instance.
			return ResultsAggregator.GetAliasedPath(path, op, this);
		}

		private const string TypeNameId = "HybridFsAliasPathProviderDecorator";

		public override string ToString()
		{
			return TypeNameId;
		}

		#endregion
	}

	#endregion
}
