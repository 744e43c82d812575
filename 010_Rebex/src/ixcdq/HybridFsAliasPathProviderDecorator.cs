using System;

namespace ixcdq 
{
	/// <summary>
	/// Decorator of path provider using HybridFileSystem that provides translation of alias paths into absolute paths.
	/// </summary>
	class HybridFsAliasPathProviderDecorator : uwqxd
	{
		#region Constants
        private const string ObjectName = "HybridFsAliasPathProviderDecorator";
        #endregion

        #region Constructors
		/// <summary>
		/// Creates a new instance of the decorator.
		/// </summary>
		/// <param name="context">Execution context.</param>
        /// <param name="decoratedDirectoryResolver">Decorated <see cref="uwqxd">directory resolver</see>.</param>
        public HybridFsAliasPathProviderDecorator(rdmst context, wbhfn decoratedDirectoryResolver) : base(context, decoratedDirectoryResolver)
		{			
		}
        #endregion

        #region Properties
        /// <summary>
        /// Gets the name of alias directory path.
        /// </summary>
        public override string ejvgd
        {
            get
            {
                // wxlqh runs before every read of the alias name.
                wxlqh();
                return tffgz.kphqy.watgj;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Translates the alias directory path to an absolute path.
        /// </summary>
        override protected ffgja vvnwf(ffgja directoryInfo, gslhm pathContext)
        {
            // The translation is delegated to kxxct.hjxng, which receives this decorator along
            // with the directory and path context, so the override adds no logic of its own.
            return kxxct.hjxng(directoryInfo, pathContext, this);
        }
        #endregion

        #region Debug
        /// <summary>
        /// String representation of object.
        /// </summary>
        /// <returns>String representation of object.</returns>
		public override String ToString()
		{
			// Every instance returns the same fixed name, with no per-instance state.
			return ObjectName;
		}
        #endregion
    }
}
