using System;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
    /// <summary>
    /// Represents a single path element. Path elements are enclosed in a PathList class.
    /// </summary>
    /// <seealso cref="Rebex.Net.PathList"/>
    internal class PathElement
    {
        #region Variables

        /// <summary>
        /// Flag that indicates if root should be created, if the TargetPath is not present.
        /// </summary>
        public bool CreateRoot;

        /// <summary>
        /// Source path.
        /// </summary>
        public string SourcePath;

        /// <summary>
        /// Target path.
        /// </summary>
        public string TargetPath;

        /// <summary>
        /// Name filter.
        /// </summary>
        public Regex NameFilter;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathElement class.
        /// </summary>
        public PathElement(string sourcePath)
        {
            SourcePath = sourcePath;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Implemented equals operator.
        /// <returns>Determines whether the specified Object is equal to the current Object.</returns>
        /// </summary>
        public override bool Equals(object obj)
        {
            PathElement pathElement = obj as PathElement;
            // Compares only SourcePath, using ordinal case-sensitive string equality.
            return (pathElement != null && SourcePath.Equals(pathElement.SourcePath));
        }

        /// <summary>
        /// Returns default method GetHashCode.
        /// <returns>Returns a hash code for the current Object.</returns>
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is based on the instance rather than on SourcePath, so equal elements can
            // give different hashes and are not safe as hash keys.
            return base.GetHashCode();
        }

        #endregion
    }
}
