using System;
using System.Security.Permissions;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Wraps another <see cref="IPathProvider"/> implementation and provides
	/// an alias to the real path.
	/// </summary>
	internal class AliasPathProviderDecorator : PathProviderDecorator
	{
		private const string DisplayName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Initializes a new instance of the <see cref="AliasPathProviderDecorator"/> class.
		/// </summary>
		/// <param name="provider">An underlying provider to decorate.</param>
		/// <param name="info">Information about target path, alias and subst path.</param>
		public AliasPathProviderDecorator(IPathProvider provider, AliasPathInfo info)
			: base(provider, info)
		{ }

		/// <summary>
		/// Gets the name of the provider as it is used in paths.
		/// </summary>
		public override string ProviderName
		{
			get
			{
				// A disposed decorator throws here even though the returned name never changes.
				ThrowIfDisposed();
				// Paths show the alias name from SpecialPaths rather than the wrapped provider's
				// own name.
				return SpecialPaths.Alias.Name;
			}
		}

		protected override ProviderPath TranslatePath(ProviderPath path, PathTranslationDirection direction)
		{
			// The same translator handles both directions and receives this decorator as context.
			return AliasPathTranslator.Translate(path, direction, this);
		}

		/// <summary>
		/// Gets a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// This is a fixed label, not the alias name.
			return DisplayName;
		}
	}
}
