using System;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Wave based operation data.
    /// Holds the real and alias path of a found node.
    /// </summary>
    internal class WBO
    {

        #region PROPERTIES

        private NJ _realPath;

        /// <summary>
        /// Real path of found requested node
        /// </summary>
        public NJ RealPath
        {
            get
            {
                return this._realPath;
            }

            private set
            {
                this._realPath = value;
            }
        }

        private NJ _aliasPath;

        /// <summary>
        /// Alias path of found requested node.
        /// </summary>
        public NJ AliasPath
        {
            get
            {
                return this._aliasPath;
            }

            private set
            {
                this._aliasPath = value;
            }
        }

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Initializes new instance of <see cref="WBO"/>
        /// </summary>
        /// <param name="realPath">Realpath of found node.</param>
        /// <param name="aliasPath">Aliaspath of found node.</param>
        /// <exception cref="ArgumentException">Real path is not valid. - OR - Alias path is not valid.</exception>
        public WBO(NJ realPath, NJ aliasPath)
        {
            this.RealPath = realPath;
            this.AliasPath = aliasPath;

            // Both properties are assigned before validation, so an exception leaves a partly
            // built instance that no caller can ever reach.
            if (NJ.WT(realPath))
            {
                throw new ArgumentException("realPath");
            }

            // The alias path is checked only after the real path passed, so with two bad paths the
            // exception always names realPath.
            if (NJ.WT(aliasPath))
            {
                throw new ArgumentException("aliasPath");
            }
        }
        #endregion

        #region PUBLIC

        /// <summary>
        /// Returns short info with real and alias path
        /// </summary>
        public override string ToString()
        {
            // Uses NJ's ToString for both paths; a null path formats as an empty string rather
            // than throwing.
            return string.Format("RealPath: {0}, AliasPath: {1}", this.RealPath, this.AliasPath);
        }
        #endregion
    }
}
