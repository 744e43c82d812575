using System;
using System.IO;
using System.Linq;

namespace grcdc
{
    /// <summary>
    /// Represents an abstraction of a file or a directory.
    /// </summary>
    public abstract class qwige
    {
        /// <summary>
        /// Creates the exception for a file system object that was not found.
        /// </summary>
        /// <param name="exception">The exception raised when the object was not found.</param>
        internal abstract global::System.Exception gxkoz(global::System.Exception exception);

        /// <summary>
        /// Gets the type of the VFS node that the derived type initialization depends on.
        /// </summary>
        /// <returns>Type of VFS node.</returns>
        internal abstract grcdc.zxeln hjobf();

        /// <summary>
        /// A constructor for internal use only.
        /// </summary>
        /// <param name="node">VFS node to base the initialization on.</param>
        internal qwige(grcdc.xtecu node)
        {
            // A null node is rejected before any field is assigned.
            if (node == null)
            {
                throw new global::System.ArgumentNullException(global::k.z(6602));
            }

            dwzjn = node;
            // Both path fields get the node's path here, so they hold the same value.
            pathInfo = node.tsopm;
            qiyoc = pwpxe = pathInfo.sdrqv;
        }

        /// <summary>
        /// Initialize the derived type based on the full path.
        /// </summary>
        /// <param name="path">The path to the file system object.</param>
        protected qwige(string path)
        {
            try
            {
                // The path is made absolute first and then checked. The fields are set only after
                // the check passes, so an invalid path throws before any state exists.
                string absolutePath = grcdc.tpxuw.qkchj(path);
                grcdc.rnuzv.gxcbt(absolutePath);

                qiyoc = pwpxe = absolutePath;
                // Built from the absolute path by figwy's explicit conversion from string.
                this.pathInfo = (grcdc.figwy) this.qiyoc;
            }
            catch (grcdc.fzvds ex)
            {
                throw ex.hekse();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="global::System.IO.FileAttributes" /> of the current file system object.
        /// </summary>
        public global::System.IO.FileAttributes vafer
        {
            get
            {
                try
                {
                    // The existence check runs only while no node is held. Once a node is cached
                    // it is read directly.
                    if (dwzjn == null && !lralv)
                    {
                        // (FileAttributes)(-1) has every bit set, so a flag test such as for
                        // Directory on this value reports true.
                        return (global::System.IO.FileAttributes) (-1);
                    }

                    lugjh();
                    return dwzjn.hbwjw.wepyy;
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    lugjh();
                    // jlabb returns the replacement node. The whole attribute set is replaced by
                    // value.
                    dwzjn = dwzjn.jlabb(new grcdc.jpzxs(value));
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets or sets the creation time of the current file system object.
        /// </summary>
        public global::System.DateTime kgdah
        {
            get
            {
                try
                {
                    // All the time properties go through the path on each call, not through the
                    // held node, so they never need lugjh.
                    return grcdc.rnuzv.jxwiy(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.gigia(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time the current file system object was last accessed.
        /// </summary>
        public global::System.DateTime ctmtd
        {
            get
            {
                try
                {
                    return grcdc.rnuzv.utxhl(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.mxazn(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Checks whether the file system object exists.
        /// </summary>
        public bool lralv
        {
            get
            {
                try
                {
                    // A load is attempted only when no node is held and whgbj.othql accepts the
                    // path.
                    if (dwzjn == null && grcdc.whgbj.othql(pathInfo))
                    {
                        lugjh();
                    }

                    // A node of the wrong type counts as missing; for example a directory at the
                    // path of a file gives false.
                    return dwzjn != null && dwzjn.gpewr() && dwzjn.jeanm == hjobf();
                }
                catch
                {
                    // Every exception, including a failed load, reads as not existing.
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the file name part of the path.
        /// </summary>
        public string nlpxj => pathInfo.iyrrd;

        /// <summary>
        /// Gets the full path of the directory or file.
        /// </summary>
        public string kjngm => pwpxe;

        /// <summary>
        /// Gets or sets the time, in coordinated universal time (UTC), when the current file system object was last written to.
        /// </summary>
        public global::System.DateTime xudoz
        {
            get
            {
                try
                {
                    return grcdc.rnuzv.svwgp(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.jvrhu(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets or sets the creation time, in coordinated universal time (UTC), of the current file system object.
        /// </summary>
        public global::System.DateTime swqpz
        {
            get
            {
                try
                {
                    return grcdc.rnuzv.qayjh(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.jdwaf(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time, in coordinated universal time (UTC), the current file system object was last accessed.
        /// </summary>
        public global::System.DateTime rtagm
        {
            get
            {
                try
                {
                    return grcdc.rnuzv.jewbc(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.fjdrs(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time when the current file system object was last written to.
        /// </summary>
        public global::System.DateTime mdobv
        {
            get
            {
                try
                {
                    return grcdc.rnuzv.kppme(pwpxe);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
            set
            {
                try
                {
                    grcdc.rnuzv.sywyj(pwpxe, value);
                }
                catch (grcdc.fzvds ex)
                {
                    throw ex.hekse();
                }
            }
        }

        /// <summary>
        /// Gets the string representing the node.
        /// </summary>
        public string kzaiy => ygetd.wwvtt ? ygetd.sdrqv : ygetd.nokvn;

        /// <summary>
        /// Gets the <see cref="grcdc.figwy" /> object.
        /// </summary>
        internal grcdc.figwy ygetd => pathInfo;

        /// <summary>
        /// Loads the node from the storage, ignoring a missing file.
        /// </summary>
        public void isyla()
        {
            try
            {
                // Only FileNotFoundException is ignored, which is what lnncd's gxkoz throws. Other
                // errors propagate.
                lugjh();
            }
            catch (global::System.IO.FileNotFoundException)
            {
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return pwpxe;
        }

        /// <summary>
        /// Tries to synchronize with the storage.
        /// </summary>
        internal void lugjh()
        {
            // The node is loaded once. After that this returns early, so a reload needs dwzjn
            // cleared first.
            if ((dwzjn) != null)
            {
                return;
            }
            FetchNode();
        }

        /// <summary>
        /// Fetches an item from the file system.
        /// </summary>
        private void FetchNode()
        {
            try
            {
                dwzjn = grcdc.whgbj.lgldq(pathInfo);
                // A link node is replaced by a node for its target that keeps the link's own path,
                // tsopm.
                if (dwzjn.kccut)
                {
                    grcdc.xtecu target = ((grcdc.jzawt) dwzjn).klvei();
                    dwzjn = grcdc.jrrff.jxndy(target, dwzjn.tsopm, target.mltkx);
                }
            }
            catch (grcdc.gukgo ex)
            {
                // gukgo maps to the type-specific not-found exception. This clause has to stay
                // before the general catch, or it would never be reached.
                throw this.gxkoz(ex);
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped in an IOException whose message is the full path.
                throw new global::System.IO.IOException(this.pwpxe, ex);
            }
        }

        /// <summary>
        /// Path identification.
        /// </summary>
        private readonly grcdc.figwy pathInfo;

        /// <summary>
        /// Absolute path including the root path.
        /// </summary>
        protected string pwpxe;

        /// <summary>
        /// Absolute path without the root path.
        /// </summary>
        protected string qiyoc;

        /// <summary>
        /// VFS node associated with the object.
        /// </summary>
        internal grcdc.xtecu dwzjn;
    }
}
