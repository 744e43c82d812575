using System;
using System.IO;

namespace grcdc
{
    /// <summary>
    /// Represents a file resource referenced by a file path in a file system.
    /// </summary>
    public sealed class lnncd : grcdc.qwige
    {
        /// <summary>
        /// Initializes a new instance of <see cref="lnncd" />.
        /// </summary>
        /// <param name="node">The node of the file.</param>
        internal lnncd(grcdc.rojik node) : base(node)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="lnncd" />.
        /// </summary>
        /// <param name="path">The absolute path to the file without the file system root component.</param>
        public lnncd(string path) : base(path)
        {
        }

        /// <summary>
        /// Gets the directory containing the file.
        /// </summary>
        public grcdc.fcolf woyzx
        {
            get
            {
                // A new directory object is built from the parent path on every read. It holds no
                // node until something loads it.
                return new fcolf(this.zaflh);
            }
        }

        /// <summary>
        /// Gets the path of the directory containing the file.
        /// </summary>
        public string zaflh
        {
            get
            {
                // Read from the path information set at construction, so it works without a loaded
                // node, including for a file that does not exist yet.
                return ygetd.hgsnh.sdrqv;
            }
        }

        /// <summary>
        /// Gets or sets whether the file has the read-only attribute.
        /// </summary>
        public bool asyoe
        {
            get
            {
                try
                {
                    // lugjh loads the node only when none is held. Once loaded, every later read
                    // uses that same node.
                    lugjh();
                    return dwzjn.hbwjw.djbsg;
                }
                catch (grcdc.fzvds ex)
                {
                    // fzvds never leaves this class as it is; it is replaced by the exception that
                    // hekse builds.
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    lugjh();
                    // jlabb returns the node to keep, so dwzjn has to be reassigned. Only the
                    // ReadOnly bit changes; for example Hidden | ReadOnly set to false becomes
                    // Hidden.
                    dwzjn = value
                        ? dwzjn.jlabb(new grcdc.jpzxs(dwzjn.hbwjw.wepyy | global::System.IO.FileAttributes.ReadOnly))
                        : dwzjn.jlabb(new grcdc.jpzxs(dwzjn.hbwjw.wepyy & ~global::System.IO.FileAttributes.ReadOnly));
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets the length of the file.
        /// </summary>
        public long hpjkn
        {
            get
            {
                try
                {
                    lugjh();
                    // Comes from the node loaded by the first lugjh call on this object.
                    return dwzjn.wkugp;
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Creates or overwrites a file for writing UTF-8 encoded text.
        /// </summary>
        /// <returns>A <see cref="StreamWriter" /> that writes to the file.</returns>
        public global::System.IO.StreamWriter wbvpm()
        {
            return grcdc.eteuc.ritca(this.pwpxe);
        }

        /// <summary>
        /// Copies an existing file to a new file, and optionally, overwrites an existing file.
        /// </summary>
        /// <param name="destinationFileName">The name of the destination file. This name must not be a directory.</param>
        /// <param name="overwrite">
        /// <code>true</code> if the destination file should be overwritten; otherwise, <code>false</code>.
        /// Default is <code>false</code>.
        /// </param>
        /// <returns>A <see cref="lnncd" /> with fully qualified path that represents the destination file.</returns>
        public grcdc.lnncd qvuut(string destinationFileName, bool overwrite)
        {
            grcdc.eteuc.kesuj(this.pwpxe, destinationFileName, overwrite);

            // The returned object wraps the destination name as given and is resolved to an
            // absolute path by its constructor. It holds no node until it is read.
            return new grcdc.lnncd(destinationFileName);
        }

        /// <summary>
        /// Copies an existing file to a new file. Overwriting a file of the same name is not allowed.
        /// </summary>
        /// <param name="destinationFileName">The name of the destination file. This name must not be a directory.</param>
        /// <returns>A <see cref="lnncd" /> with fully qualified path that represents the destination file.</returns>
        public grcdc.lnncd jnrck(string destinationFileName)
        {
            return this.qvuut(destinationFileName, false);
        }

        /// <summary>
        /// Creates a file.
        /// </summary>
        public grcdc.dgvle yvtqp()
        {
            return grcdc.eteuc.eotjk(this.pwpxe);
        }

        /// <summary>
        /// Opens a file in write mode.
        /// </summary>
        public global::System.IO.StreamWriter sfuya()
        {
            return grcdc.eteuc.utauc(this.pwpxe);
        }

        /// <summary>
        /// Deletes the file. No exception is thrown when the file does not exist.
        /// </summary>
        public void habxz()
        {
            grcdc.eteuc.kalet(this.pwpxe);
        }

        /// <summary>
        /// Moves a specified file to a new location, providing the option to specify a new file name.
        /// </summary>
        /// <param name="destFileName">The path to move the file to, which can specify a different file name.</param>
        public void spgkb(string destFileName)
        {
            grcdc.eteuc.yvpzc(this.pwpxe, destFileName);
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        public grcdc.dgvle qvozw(global::System.IO.FileMode mode)
        {
            return grcdc.eteuc.nwook(this.pwpxe, mode);
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        public grcdc.dgvle donaf(global::System.IO.FileMode mode, global::System.IO.FileAccess access)
        {
            return grcdc.eteuc.llixg(this.pwpxe, mode, access);
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        public grcdc.dgvle ozznj(global::System.IO.FileMode mode, global::System.IO.FileAccess access, global::System.IO.FileShare share)
        {
            return grcdc.eteuc.halvu(this.pwpxe, mode, access, share);
        }

        /// <summary>
        /// Opens the file in read-only mode.
        /// </summary>
        public grcdc.dgvle udpbk()
        {
            return grcdc.eteuc.rtapo(this.pwpxe);
        }

        /// <summary>
        /// Opens a file in read mode.
        /// </summary>
        public global::System.IO.StreamReader iljaz()
        {
            return grcdc.eteuc.pfzct(this.pwpxe);
        }

        /// <summary>
        /// Opens a file for writing.
        /// </summary>
        public grcdc.dgvle eeeho()
        {
            return grcdc.eteuc.vccoq(this.pwpxe);
        }

        /// <summary>
        /// Replaces the specified file with the current file.
        /// </summary>
        /// <param name="destinationFileName">The name of the file to replace.</param>
        /// <param name="destinationBackupFileName">The name of the backup file.</param>
        /// <returns>A <see cref="lnncd" /> that represents the replaced file.</returns>
        public grcdc.lnncd feaic(string destinationFileName, string destinationBackupFileName)
        {
            grcdc.eteuc.znmdq(this.pwpxe, destinationFileName, destinationBackupFileName);
            // The result refers to the destination path, while this object keeps its own path.
            return new grcdc.lnncd(destinationFileName);
        }

        /// <summary>
        /// Replaces the specified file with the current file.
        /// </summary>
        /// <param name="destinationFileName">The name of the file to replace.</param>
        /// <param name="destinationBackupFileName">The name of the backup file.</param>
        /// <param name="ignoreMetadataErrors">Whether to ignore errors when merging the metadata.</param>
        /// <returns>A <see cref="lnncd" /> that represents the replaced file.</returns>
        public grcdc.lnncd gqvzx(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
        {
            grcdc.eteuc.eoych(this.pwpxe, destinationFileName, destinationBackupFileName, ignoreMetadataErrors);
            return new grcdc.lnncd(destinationFileName);
        }

        /// <summary>
        /// Gets the VFS node of the file.
        /// </summary>
        internal grcdc.vvjnr pwrvr()
        {
            // Existence is checked first, because lralv may load the node that the branches below
            // depend on.
            bool exists = lralv;
            var directoryInfo = woyzx;
            // The parent node is loaded when not yet held, so the cast below has a node to work
            // on.
            if ((directoryInfo.dwzjn) == null)
            {
                directoryInfo.ywjwm();
            }

            // Both the create path and the returned object need the parent to be a jwudm.
            var directory = directoryInfo.dwzjn as grcdc.jwudm;
            if (exists)
            {
                lugjh();
            }
            else
            {
                // A missing file gets a new node under the parent, with the parent node passed as
                // the target.
                CreateNode(directory, directoryInfo.dwzjn);
            }

            return new grcdc.vvjnr(dwzjn, directory.mltkx.mikfn as grcdc.pzunc, null);
        }

        private void CreateNode(grcdc.jwudm parent, grcdc.xtecu target)
        {
            // No-op when a node is already held, so an existing node is never replaced.
            if ((dwzjn) != null)
            {
                return;
            }

            // The child is named by kzaiy. The result of jrrff.hssgt is cast with "as", so dwzjn
            // stays null if it is not a rojik.
            grcdc.rojik created = ((grcdc.xiirb)parent.mltkx).zapnc(kzaiy, parent, grcdc.rnuzv.bunny);
            dwzjn = grcdc.jrrff.hssgt(created, target) as grcdc.rojik;
        }

        internal override global::System.Exception gxkoz(global::System.Exception exception)
        {
            // The incoming exception is not attached. The message is built from the full path.
            throw new global::System.IO.FileNotFoundException(grcdc.xtexa.pygjj(global::k.z(7572), pwpxe));
        }

        internal override grcdc.zxeln hjobf()
        {
            // lralv compares the node type with this value, so a directory at this path reports as
            // not existing.
            return grcdc.zxeln.File;
        }
    }
}
