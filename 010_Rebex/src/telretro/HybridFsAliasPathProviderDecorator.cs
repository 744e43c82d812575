using Rebex.IO.FileSystem;

namespace telretro {
	/// <summary>
	/// Provider decorator that operates with alias paths in a hybrid file system.
	/// </summary>
	internal class HybridFsAliasPathProviderDecorator : wtrpy {
		/// <summary>
        /// The name of the provider decorator.
		/// </summary>
        private const string ProviderName = "HybridFsAliasPathProviderDecorator";

		#region Constructors

		/// <summary>Initializes a new instance of the HybridFsAliasPathProviderDecorator class.</summary>
		/// <param name="directory">
		/// The source directory for the file system provider.
		/// </param>
		/// <param name="pathProvider">
		/// File system path provider instance.
		/// </param>
		public HybridFsAliasPathProviderDecorator(tqrgf directory, wettz pathProvider)
			: base(directory, pathProvider) {
		}

		#endregion

		#region Path and Directory Properties

		/// <summary>
		/// Gets the full path of the source directory of the file system provider.
		/// </summary>
		public override string zjkad {
			get {
                // This runs on every read of the property, before the path is fetched, so nothing
                // here caches the result.
                ldeqn();

				return lqjka.ghsyy.imkul;
			}
		}

		#endregion

		#region Processing

		/// <summary>
		/// Processes the entry with the processor and returns the result.
		/// </summary>
		/// <param name="entryInfo">Entry to process.</param>
		/// <param name="processor"><see cref="zymwo"/> 
        /// instance that has parsed the input path.</param>
		/// <returns>Processed entry instance.</returns>
		protected override zokjr rqixh(zokjr entryInfo, zymwo processor) {
            // Entry processing is handed to the shared helper, passing this decorator as well so
            // the helper can act on this instance.
            return bsuxi.awubt(entryInfo, processor, this);
		}

		#endregion

		#region ToString Override

		/// <summary>
		/// Gets the name of the provider decorator.
		/// </summary>
		/// <returns>Name of the provider decorator.</returns>
		public override string ToString() {
			// Every instance returns the same fixed name, whatever directory it was built with.
			return ProviderName;
		}
		#endregion
	}
}
