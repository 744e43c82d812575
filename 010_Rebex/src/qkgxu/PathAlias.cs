using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace qkgxu
{
    internal class PathAlias
    {
        /// <summary>
        /// Real path (node path returned from VfsProvider)
        /// </summary>
        public oqqju RealPath
        {
            get => realPath;
            private set => realPath = value;
        }

        /// <summary>
        /// Alias path (returned path represented by the RealPath)
        /// </summary>
        public oqqju AliasPath
        {
            get => aliasPath;
            private set => aliasPath = value;
        }

        /// <summary>
        /// Local field for property <see cref="RealPath"/>
        /// </summary>
        private oqqju realPath;

        /// <summary>
        /// Local field for property <see cref="AliasPath"/>
        /// </summary>
        private oqqju aliasPath;

        #region constructors
        /// <summary>
        /// Create an instance of <see cref="PathAlias"/>
        /// </summary>
        public PathAlias(oqqju real, oqqju alias)
        {
            RealPath = real;
            AliasPath = alias;

            // The properties are set before the checks, but a failed check throws, so no object
            // ever holds a rejected path.
            if (oqqju.zqidi(real))
            {
                throw new ArgumentException("realPath");
            }

            if (oqqju.zqidi(alias))
            {
                throw new ArgumentException("aliasPath");
            }
        }
        #endregion

        #region override methods

        /// <inheritdoc />
        public override string ToString()
        {
            return dxcxl.qbfnf("RealPath: {0}, AliasPath: {1}", RealPath, AliasPath);
        }
        #endregion
    }
}
