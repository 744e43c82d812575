/*
 * Abstract base for SSH user-authentication methods. It names the standard method strings and
 * gives subclasses a cleanup step, acaei, that runs once through jocad.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace ityul
{
    internal abstract class rhxfg : acjei
    {
        #region Public Constants
        public const string vreph = "none";
        public const string hjzuy = "keyboard-interactive";
        public const string iycus = "password";
        public const string nngnr = "publickey";
        public const string sqljy = "gssapi-with-mic";
        #endregion

        #region Private Fields
        private int ntwmp = 0;
        #endregion
        #region Private Constants

        private const int sodib = 0;
        private const int pibaq = 1;
        #endregion
        #region Properties
        public virtual string nlugl => null;
        #endregion

        #region Public Methods
        public abstract zqpvy<bool> sakqq(lendp p0, icgws p1); 

        public virtual yrpio dxuxh()
        {
            return prepw.petod;
        }

        public abstract fmnzt rtwhi();

        public async yrpio jocad()
        {
            // Interlocked.Increment returns 1 only to the first caller, so acaei runs once even
            // under concurrent calls, and later calls complete at once.
            if (Interlocked.Increment(ref ntwmp) == 1)
            {
                await tmirz.zamqo(acaei(), false);
                GC.SuppressFinalize(this);
            }
        }

        protected virtual yrpio acaei()
        {
            return prepw.vcurh;
        }
        #endregion

        /// <summary>
        /// Exists only in DEBUG builds and throws once jocad has been entered, even if acaei is
        /// still running.
        /// </summary>
        [Conditional("DEBUG")]
        protected void dzrqn()
        {
            if (ntwmp >= 1)
            {
                throw new ObjectDisposedException("Authentication");
            }
        }
    }
}
