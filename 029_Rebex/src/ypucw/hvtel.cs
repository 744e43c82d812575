using System;

namespace ypucw
{
    /// <summary>
    /// Provides data for host key authentication.
    /// </summary>
    public class hvtel : EventArgs
    {
        private readonly fwymb jxqxk;
        private readonly kqhji shzyg;
        private readonly string xvnmv;

        /// <summary>
        /// Starts false, so the key is rejected unless a handler sets qrsli.
        /// </summary>
        private bool jfbcg;

        /// <summary>
        /// Gets the desired host key reference number.
        /// </summary>
        public fwymb kqtex
        {
            get { return jxqxk; }
        }

        /// <summary>
        /// Gets the desired host key.
        /// </summary>
        public kqhji zhdlq
        {
            get { return shzyg; }
        }

        internal string fpesh
        {
            get { return xvnmv; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the host key is acceptable.
        /// </summary>
        public bool qrsli
        {
            get { return jfbcg; }
            set { jfbcg = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hvtel"/>.
        /// </summary>
        /// <param name="p0">Host key reference number.</param>
        public hvtel(fwymb p0)
        {
            // Only the reference is known here; zhdlq stays null and so does fpesh.
            jxqxk = p0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hvtel"/>.
        /// </summary>
        /// <param name="p0">Host key instance.</param>
        public hvtel(kqhji p0)
            : this(p0, null)
        {
        }

        /// <summary>
        /// p0 must not be null because its reference number is read; p1 may be null.
        /// </summary>
        internal hvtel(kqhji p0, string p1)
        {
            shzyg = p0;
            jxqxk = p0.dpqtx;
            xvnmv = p1;
        }
    }
}
