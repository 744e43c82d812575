namespace pghaz
{
	/// <summary>
	/// Defines a provider decorator that handles alias paths.
	/// </summary>
	internal class AliasPathProviderDecorator : sccmj
	{
		/// <summary>
		/// ToString returns this fixed name, so it stays the same whichever provider is wrapped.
		/// </summary>
		private const string ProviderName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Instantiates an <see cref="AliasPathProviderDecorator"/> instance.
		/// </summary>
		/// <param name="innerProvider">The provider that is decorated.</param>
		/// <param name="root">The root of the provider.</param>
		public AliasPathProviderDecorator(bfsxw innerProvider, ehuhu root) : base(innerProvider, root) { /* nop */ }

		/// <summary>
		/// Returns the name of the provider's scheme.
		/// </summary>
		public override string evghs
		{
			get
			{
				// Runs on every read, before the scheme name is fetched.
				ttwho();
				return uakrm.dqgyj.fknhi;
			}
		}

		/// <summary>
		/// Resolves the specified path.
		/// </summary>
		/// <param name="path">The requested path.</param>
		/// <param name="graph">The graph passed between providers during a call.</param>
		/// <returns>The resulting path.</returns>
		protected override intpo anloj(intpo path, pwvgp graph)
		{
			// Passes this decorator itself, not the wrapped provider, so resolution is handed the
			// decorator.
			return jzcse.ghock(path, graph, this);
		}

		/// <summary>
		/// Returns the name of the provider.
		/// </summary>
		/// <returns>The name of the provider.</returns>
		public override string ToString() => ProviderName;
	}
}
