using Rebex;
using Rebex.IO;

namespace Rebex.IO.FileSystem
{
	internal class HybridAliasDecorator : HybridFileSystemDecorator
	{
		private const string TraceName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Decorates the given FileSystem instance using a Hybrid aliases.
		/// </summary>
		/// <param name="fileSystem">Instance that will be decorated</param>
		/// <param name="session">Current session</param>
		public HybridAliasDecorator(IFileSystem fileSystem, Session session)
			: base(fileSystem, session)
		{
		}

		public override string Summary
		{
			get
			{
				// Runs the check before Context is read, so a failed check never returns a name.
				this.CheckAndThrow();
				return Context.Hybrid.Name;
			}
		}

		protected override ParsedPath MapPath(ParsedPath parsedPath, HybridWorkingDirectory hybridWorkingDirectory)
		{
			return HybridAliasDecoratorHelper.DecorateParsedPath(parsedPath, hybridWorkingDirectory, this);
		}

		/// <summary>
		/// Returns a fixed trace name, not the alias name that Summary reports.
		/// </summary>
		public override string ToString()
		{
			return TraceName;
		}
	}
}
