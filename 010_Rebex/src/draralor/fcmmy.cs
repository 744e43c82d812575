/*
 * Wraps a file or directory node and its path. The node is either given up front or loaded from
 * the path only when needed. Attribute reads and writes go through the loaded node. The five
 * DateTime properties pass the path string to static helpers instead, so they never load the node.
 * Equality and hashing depend only on the path, compared ignoring case.
 */
using Rebex.IO.FileSystem;
using System;
using System.Diagnostics;
using System.IO;

namespace draralor
{
    /// <summary>
    ///   Base class for a special file and directory types.
    /// </summary>
    internal abstract class fcmmy
    {
        #region Fields

        /// <summary>
        /// Both constructors set these two fields to the same path.
        /// </summary>
        protected dxtkw ilbqn;
        protected dxtkw okwiz;

        /// <summary>
        /// Stays null when built from a path string, until oukdl loads it on first use.
        /// </summary>
        protected mjaeq hmzak;

        #endregion

        /// <exception cref="ArgumentNullException">This node's argument is <c>null</c>.</exception>
        protected fcmmy(mjaeq node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            this.hmzak = node;
            this.okwiz = ilbqn = node.uspbh;
        }

        protected fcmmy(string path)
        {
            // Runs before the cast and before any field is set, so if it throws, the object is
            // never built.
            khfuk.zfgap(path);
            okwiz = ilbqn = (dxtkw)path;
        }

        #region Metadata

        /// <summary>
        /// Both accessors call oukdl first, so a node that cannot be loaded raises
        /// FileNotFoundException here.
        /// </summary>
        public FileAttributes dnsih
        {
            [DebuggerHidden]
            get
            {
                oukdl();
                return hmzak.jjawc.FileAttributes;
            }

            [DebuggerHidden]
            set
            {
                oukdl();
                // The node is not changed in place: ejrry returns a node that replaces the held
                // one.
                hmzak = hmzak.ejrry(new NodeAttributes(value));
            }
        }

        /// <summary>
        /// Uses only the path string, so this works even when hmzak was never loaded.
        /// </summary>
        public DateTime efpsf
        {
            [DebuggerHidden]
            get { return khfuk.idgaa(ilbqn.xicbo); }

            [DebuggerHidden]
            set { khfuk.ppxbc(ilbqn.xicbo, value); }
        }

        public DateTime bjlkw
        {
            [DebuggerHidden]
            get { return khfuk.durnd(ilbqn.xicbo); }

            [DebuggerHidden]
            set { khfuk.sxhmo(ilbqn.xicbo, value); }
        }

        public bool dwoto
        {
            [DebuggerHidden]
            get
            {
                // A node that is already loaded is asked directly, with no load attempt.
                if (hmzak != null)
                    return hmzak.nvgon();

                // oukdl turns any load failure into FileNotFoundException, so any failure to load
                // gives false here.
                try
                {
                    oukdl();
                }
                catch (FileNotFoundException)
                {
                    return false;
                }
             
                return hmzak.nvgon();
            }
        }   

        public string jltis
        {
            [DebuggerHidden]
            get { return ilbqn.giizb; }
        }

        public string kpngc
        {
            [DebuggerHidden]
            get { return ilbqn.xicbo; }
        }

        public DateTime wmoag
        {
            [DebuggerHidden]
            get { return khfuk.mnaak(ilbqn.xicbo); }

            [DebuggerHidden] 
            set { khfuk.wbgji(ilbqn.xicbo, value); }
        }

        public DateTime lukmc
        {
            [DebuggerHidden]
            get { return khfuk.osvay(ilbqn.xicbo); }

            [DebuggerHidden] 
            set { khfuk.ybosk(ilbqn.xicbo, value); }
        }

        public DateTime bvbwa
        {
            [DebuggerHidden]
            get { return khfuk.mjvwr(ilbqn.xicbo); }

            [DebuggerHidden] 
            set { khfuk.hjfbd(ilbqn.xicbo, value); }
        }

        public DateTime tccog
        {
            [DebuggerHidden]
            get { return khfuk.dakoa(ilbqn.xicbo); }

            [DebuggerHidden] 
            set { khfuk.zhjiw(ilbqn.xicbo, value); }
        }

        public string rvvyc
        {
            [DebuggerHidden]
            get { return ilbqn.dsogn; }
        }

        #endregion

        #region Operations

        public void rtjpx()
        {
        }

        #endregion

        #region Equality members

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            var other = obj as fcmmy;

            // Any other fcmmy with the same path, ignoring case, is equal: "Dir/File" equals
            // "dir/FILE", whatever their node state.
            return other != null && osiqj(other);
        }

        public override int GetHashCode()
        {
            // The hash ignores case in the path, as Equals does, so two equal nodes
            // whose paths differ only in case get the same hash.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(kpngc);
        }

        #endregion

        public override string ToString()
        {
            return ilbqn.xicbo;
        }

        #region utility

        protected bool osiqj(fcmmy other)
        {
            return other.kpngc.Equals(kpngc, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Loads the underlying node if it is not loaded yet.
        /// </summary>
        /// <exception cref="FileNotFoundException">Node could not be loaded.</exception>
        protected void oukdl()
        {
            if (hmzak != null)
                return;

            try
            {
                // If this throws, hmzak stays null, so the next call that needs the node tries to
                // load it again.
                hmzak = pgyvb.mziqj(ilbqn);
            }
            catch (Exception)
            {
                // The original exception is dropped; only the path string goes into the message.
                throw new FileNotFoundException(ilbqn.xicbo);
            }
        }
        
        #endregion
    }
}
