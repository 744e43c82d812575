using briletia.sbetk;
using k = global::k;

namespace briletia
{
    /// <summary>
    /// Extension that gets the tree node behind a directory information object.
    /// </summary>
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// Retrieves the directory node represented by the given directory information.
        /// </summary>
        /// <param name="directoryInfo">The directory information.</param>
        /// <returns>The directory node represented by <paramref name="directoryInfo"/>.</returns>
        /// <exception cref="System.ArgumentNullException">If <paramref name="directoryInfo"/> is <see langword="null"/>.</exception>
        public static zrkob GetDirectoryNode(this kedoq directoryInfo)
        {
            if (directoryInfo == default)
            {
                throw new System.ArgumentNullException(k.z(16949));
            }

            return directoryInfo.oqzlg();
        }

    }

}
