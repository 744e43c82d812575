using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grcdc
{
    /// <summary>
    /// Represents a virtual directory.
    /// </summary>
    public class wqafs : grcdc.gtlxb
    {
        // Use this error if a virtual directory info object does not exist.
        private const string MissingDirectoryMessage = "VDirectoryInfo object does not exist. Did you forget to set the property FileSystemProviderSettings.EnableRegistrationAsDrive to true?";

        /// <summary>
        /// A constructor for internal use only.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attached">The attached <see cref="pzunc" /> with underlying file system node.</param>
        /// <param name="name">The name passed to the base type.</param>
        internal wqafs(grcdc.xtecu node, grcdc.pzunc attached, string name = null)
            : base(node, attached, name)
        {
        }

        /// <summary>
        /// Attributes default to Normal. Whether a parent directory was given is passed to the base
        /// as a flag.
        /// </summary>
        public wqafs(string path, wqafs directory, grcdc.mcied context = null, grcdc.jpzxs attributes = null)
            : base(path, grcdc.zxeln.Directory, directory, context, attributes ?? new grcdc.jpzxs(global::System.IO.FileAttributes.Normal), directory == null)
        {
        }

        internal grcdc.jwudm rahkw()
        {
            var target = bqxii();
            // For a link node the directory comes from xwbeh. A node that is not a jwudm gives
            // null.
            var directory = target.kccut ? xwbeh as grcdc.jwudm : target as grcdc.jwudm;
            return directory;
        }

        /// <summary>
        /// Returns an enumerable collection of directory information in the current node directory.
        /// </summary>
        /// <returns>An enumerable collection of directories in the current directory.</returns>
        public global::System.Collections.Generic.IEnumerable<grcdc.wqafs> yarry()
        {
            var node = rahkw();
            // Subdirectories are followed by the symbolic links whose mhkwb is true. Each kept
            // link must be a wqafs, or Cast throws. The projections run only when the result is
            // enumerated.
            return node.zsrxy().Select(directory => grcdc.jrrff.rnxzs<grcdc.wqafs>(directory))
                .Concat(node.cojaj(grcdc.zxeln.SymbolicLink).Select(link => grcdc.jrrff.rnxzs<grcdc.gtlxb>(link))
                    .Where(link => link.mhkwb).Cast<grcdc.wqafs>());
        }

        /// <summary>
        /// Returns an enumerable collection of file information in the current node directory.
        /// </summary>
        /// <returns>An enumerable collection of the files in the current directory.</returns>
        public global::System.Collections.Generic.IEnumerable<grcdc.vvjnr> dtzcu()
        {
            return rahkw().rvyrm().Select(file => grcdc.jrrff.rnxzs<grcdc.vvjnr>(file));
        }

        /// <summary>
        /// Returns the node in the current directory that corresponds to the specified directory.
        /// </summary>
        /// <param name="folderInfo">Directory to get node from.</param>
        /// <returns>Node found in target directory</returns>
        internal grcdc.gtlxb aatfp(grcdc.gtlxb folderInfo)
        {
            if (folderInfo == null)
            {
                // Checked before rahkw is called, so a null argument fails before any node lookup.
                throw new global::System.ArgumentNullException(global::k.z(6602));
            }

            var vdir = rahkw();
            var folder = folderInfo.bqxii();
            return grcdc.jrrff.rnxzs<grcdc.gtlxb>(vdir.ogcub(folder));
        }

        /// <summary>
        /// Gets an object that lazily resolves the attached node of the current directory.
        /// </summary>
        public grcdc.ygvpl lzdgf()
        {
            // The cast gives null if the node is not an ntajn. pzunc.umstz runs only on the first
            // access to the lazy value.
            var affiliation = rahkw().idjqe() as grcdc.ntajn;
            return new grcdc.rkomo(new global::System.Lazy<grcdc.pzunc>(() => grcdc.pzunc.umstz(affiliation)));
        }

        /// <summary>
        /// Returns a <see cref="grcdc.fcolf" /> representing the current node.
        /// </summary>
        /// <returns><see cref="grcdc.fcolf" />.</returns>
        public grcdc.fcolf mjrai()
        {
            var vdir = rahkw();
            // The directory has to be found by its path, or no fcolf is created.
            if (grcdc.whgbj.tfdmx(vdir.tsopm.mlgwf) == null)
            {
                throw new global::System.InvalidOperationException(global::k.z(6511));
            }

            return new grcdc.fcolf(vdir);
        }
    }
}
