using Rebex.IO.FileSystem;
namespace hxvox
{
	/// <summary>
	///     Provides aliasing functionality through decoration of another path provider.
	/// </summary>
	class HybridFsAliasPathProviderDecorator : vudhs
	{
		/// <summary>
		/// ToString returns this constant, so it is the name this provider reports.
		/// </summary>
		private const string ProviderName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		///     Ctor.
		/// </summary>
		public HybridFsAliasPathProviderDecorator (bluua backupFileSystemProvider, xsebb backupFileSystemInfoProvider) : base (backupFileSystemProvider, backupFileSystemInfoProvider)
		{

		}

		public override string ngvow {
			get {
				// smroo runs on every access, before qojca.roapk.hslij is read, so the value is
				// never returned without that call first.
				smroo ();
				return qojca.roapk.hslij;
			}
		}


		protected override htghs zrceb (htghs buffer, kalza fullPath)
		{
			return brlip.kmacc (buffer, fullPath, this);
		}


		/// <summary>
		///     Gets the name of the path provider.
		/// </summary>
		/// <returns>The string representing the name of the provider.</returns>
		public override string ToString ()
		{
			return ProviderName;
		}
	}
}
