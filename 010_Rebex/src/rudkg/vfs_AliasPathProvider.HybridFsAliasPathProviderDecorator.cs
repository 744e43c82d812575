namespace rudkg {
	/// <summary>
	/// Represents an error that occurs during file system operations.
	/// </summary>
	[System.Serializable]
	internal class VirtualFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		#region " User interface "
		#region " Constructors "
		/// <summary>
		/// Initializes a new instance of the <b>VirtualFileSystemException</b> class.
		/// </summary>
		public VirtualFileSystemException(): base() {
		}
		/// <summary>
		/// Initializes a new instance of the <b>VirtualFileSystemException</b> class
		/// with the specified message.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		public VirtualFileSystemException(System.String message)
			: base(message) {
		}
		/// <summary>
		/// Initializes a new instance of the <b>VirtualFileSystemException</b> class
		/// with the specified message and inner exception.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		/// <param name="inner_exception">Inner exception.</param>
		public VirtualFileSystemException(System.String message, System.Exception inner_exception)
			: base(message, inner_exception) {
		}
		#endregion

		#endregion

		#region " Serialization "
		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected VirtualFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}

namespace rudkg {
    using System;

    ///<summary>
    /// Hybrid file system alias path provider.
    ///</summary>
    internal class HybridFsAliasPathProviderDecorator : cggvt {

		#region " Constructors "
		/// <summary>
        /// Initializes a new instance of the <b>HybridFsAliasPathProviderDecorator</b> class with
        /// the specified underlying alias path provider.
        /// </summary>
        /// <param name="alias_path_provider">An underlying alias path provider.</param>
        /// <param name="alias_root_path">An alias root path.</param>
		public HybridFsAliasPathProviderDecorator(paulm alias_path_provider, esxvt alias_root_path)
            : base(alias_path_provider, alias_root_path)
		{

		}
		#endregion

		#region "Properties"
		public override System.String uwnwp
		{
			get 
			{
				// This call runs before the value is read on every access, so whatever it checks
				// or sets up comes first.
				ssbge();
				return kxlkn.rtooo.zzaag;
			}
		}
		#endregion

		#region "Methods"
        /// <summary>
        /// Passing this decorator along with the path and its style lets the mapping call back into
        /// this instance, not just the wrapped provider.
        /// </summary>
        protected override uqwfe fvczn(uqwfe source_alias_path, mskst source_alias_path_style) {
            return ltghx.cvigm(source_alias_path, source_alias_path_style, this);
        }

        #region "ToString"
        ///<summary>
		/// Returns a string representation of the <b>HybridFsAliasPathProviderDecorator</b>.
		///</summary>
		public override System.String ToString()
		{
			// The result is a fixed name and never includes the alias root path or the wrapped
			// provider.
			return TypeName;
		}
		#endregion
		#endregion

		#region "Constants"
		/// <summary>
		/// This literal does not follow a rename of the class, so ToString output stays the same
		/// unless it is edited here.
		/// </summary>
		private const string TypeName = "HybridFsAliasPathProviderDecorator";
		#endregion
	}
}
