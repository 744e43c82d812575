/*
 * Keeps the shared state of a channel: one flag gating receive and one gating send, a broken-send
 * marker, the first recorded exception, and qzyxw latches plus two csqwg sources whose tasks
 * report dispose and shutdown. zrccj opens both directions only when mfysm.yyeha() and
 * dcsqj.yyeha() both return true; jcvnw closes sending, and bests, apxgb and uacfb close more. The
 * guard methods gtdqr, ocydx, cwqwj, lktit and wjlek throw when a direction is closed, the channel
 * has not been started, or the dispose task has completed.
 */
#pragma warning disable 1591 // missing XML comment

using System.Net.Sockets;
using System.Threading.Tasks;

namespace juqbu
{
    abstract class wsbex
    {
        /// <summary>
        /// Messages used by gtdqr, ocydx and cwqwj, in that order.
        /// </summary>
        public const string cpdll = "Could not send data. (Send) channel is invalid/disposed.";
        public const string arsde = "Could not receive data. (Receive) channel is invalid/disposed.";
        public const string ndyhv = "The channel is not started. Call method Start first.";

        #region ChannelState

        /// <summary>
        /// mfysm and dcsqj must both return true from yyeha() in zrccj; mfysm.xtsct backs xhqfs,
        /// and dcsqj.xtsct is what cwqwj checks.
        /// </summary>
        protected readonly qzyxw mfysm;

        protected readonly qzyxw dcsqj;

        /// <summary>
        /// Advanced only by icfak; ToString reports its xtsct as the dispose-requested flag.
        /// </summary>
        protected readonly qzyxw nfyko;

        /// <summary>
        /// xogyo gates bests; yqomd's task is exposed as wvbxl and tested by lktit and wjlek; asapm
        /// backs fybig and petvs.
        /// </summary>
        protected readonly qzyxw xogyo;
        protected readonly csqwg<object> yqomd;
        protected readonly qzyxw asapm;

        /// <summary>
        /// Backing field for gnlwh, the receive-allowed flag.
        /// </summary>
        private bool rbela;   

        /// <summary>
        /// Backing field for satrh, the send-allowed flag checked by gtdqr.
        /// </summary>
        private bool hjkrp; 

        private bool umpsu;

        /// <summary>
        /// lxjni backs wrleq; its task is exposed as zcknf, and uacfb hands it 0 through trlrh.
        /// </summary>
        private csqwg<int> lxjni;
        private gathe<System.Exception> nkqnd;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="wsbex"/> class.
        /// </summary>
        protected wsbex()
        {
            this.mfysm = new qzyxw();
            this.dcsqj = new qzyxw();
            this.nfyko = new qzyxw();
            this.xogyo = new qzyxw();
            this.asapm = new qzyxw();
            this.yqomd = new csqwg<object>();
            this.wrleq = new csqwg<int>();
            // Both flags start false, so the send and receive guards throw until zrccj succeeds or
            // a caller sets the public flags directly.
            this.gnlwh = this.satrh = false;
            // cjhdh starts as gathe<Exception>.dtqid; jcvnw stores an exception into it only while
            // cjhdh.kzjws is true.
            this.cjhdh = gathe<System.Exception>.dtqid;
        }

        /// <summary>
        /// Gets or sets flag indicating whether receiving is allowed.
        /// </summary>
        /// <value><see langword="true"/> if receiving is allowed; otherwise, <see langword="false"/>.</value>
        public bool gnlwh
        {
            get
            {
                return this.rbela;
            }
            set
            {
                this.rbela = value;
            }
        }

        public bool satrh
        {
            get
            {
                return this.hjkrp;
            }

            set
            {
                this.hjkrp = value;
            }
        }

        public bool jkkej
        {
            get
            {
                return this.umpsu;
            }

            // Only jcvnw sets this, and only ever to true; nothing here resets it.
            private set
            {
                this.umpsu = value;
            }
        }

        public System.Threading.Tasks.Task wvbxl
        {
            get
            {
                return this.yqomd.rklhy;
            }
        }

        public bool xhqfs
        {
            get
            {
                return this.mfysm.xtsct;
            }
        }

        public System.Threading.Tasks.Task zcknf
        {
            get
            {
                return this.wrleq.rklhy;
            }
        }

        public csqwg<int> wrleq
        {
            get
            {
                return lxjni;
            }
            private set
            {
                lxjni = value;
            }
        }

        public gathe<System.Exception> cjhdh
        {
            get
            {
                return nkqnd;
            }
            set
            {
                nkqnd = value;
            }
        }

        public bool petvs
        {
            get
            {
                return this.asapm.xtsct;
            }
        }

        /// <summary>
        /// &amp;&amp; short-circuits: if mfysm.yyeha() returns false, dcsqj.yyeha() is not called
        /// and both flags keep their values.
        /// </summary>
        public bool zrccj()
        {
            bool @as = this.mfysm.yyeha() && this.dcsqj.yyeha();

            if (@as)
            {
                this.gnlwh = satrh = true;
            }
            return @as;
        }

        /// <summary>
        /// Always clears satrh and leaves gnlwh alone; a non-null p0 also sets jkkej, while null,
        /// as passed by apxgb and uacfb, changes nothing else.
        /// </summary>
        public void jcvnw(System.Exception p0 = null)
        {
            if (p0 != null)
            {
                if (cjhdh.kzjws)
                {
                    cjhdh = p0;
                }

                this.jkkej = true;
            }

            satrh = false;
        }

        public void vwlwg()
        {
            this.gnlwh = false;
        }

        /// <summary>
        /// Clears both directions only when xogyo.yyeha() returns true; otherwise the flags are
        /// untouched and false is returned.
        /// </summary>
        public bool bests()
        {
            bool @as = this.xogyo.yyeha();
            if (@as)
            {
                this.satrh = this.gnlwh = false;
            }
            return @as;
        }

        public bool fybig()
        {
            return asapm.yyeha();
        }

        /// <summary>
        /// Closes both directions without setting jkkej or recording an exception.
        /// </summary>
        public void apxgb()
        {
            this.jcvnw(null);
            this.vwlwg();
        }

        public bool icfak()
        {
            return nfyko.yyeha();
        }

        /// <summary>
        /// Throws ObjectDisposedException carrying TObject's full name once yqomd.rklhy has
        /// completed, whether it finished normally, faulted or was cancelled.
        /// </summary>
        public void lktit<TObject>()
        {
            if (yqomd.rklhy.IsCompleted)
            {
                throw new System.ObjectDisposedException(typeof(TObject).FullName);
            }
        }

        /// <summary>
        /// Same check as lktit, with p0 as the exception message.
        /// </summary>
        public void wjlek<TObject>(string p0)
        {
            if (yqomd.rklhy.IsCompleted)
            {
                throw new System.ObjectDisposedException(typeof(TObject).FullName, p0);
            }
        }

        /// <summary>
        /// p0 receives the InvalidOperationException and its return value is thrown, so callers can
        /// wrap or replace it; if p0 returns null, the throw raises NullReferenceException.
        /// </summary>
        public void gtdqr(System.Func<System.Exception, System.Exception> p0)
        {
            if (!satrh)
            {
                throw p0(new System.InvalidOperationException(cpdll));
            }
        }

        public void ocydx(System.Func<System.Exception, System.Exception> p0)
        {
            if (!gnlwh)
            {
                throw p0(new System.InvalidOperationException(arsde));
            }
        }

        /// <summary>
        /// Checks only dcsqj.xtsct, not gnlwh or satrh, so it keeps passing after jcvnw or bests
        /// close a direction.
        /// </summary>
        public void cwqwj(System.Func<System.Exception, System.Exception> p0)
        {
            if (!dcsqj.xtsct)
            {
                throw p0(new System.InvalidOperationException(ndyhv));
            }
        }

        /// <summary>
        /// Passes null to yqomd.trlrh; yqomd's task is the one that wvbxl, lktit and wjlek observe.
        /// </summary>
        public void hscwa()
        {
            yqomd.trlrh(null);
        }

        /// <summary>
        /// Closes sending first, then hands 0 to wrleq, whose task is exposed as zcknf.
        /// </summary>
        public void uacfb()
        {
            this.jcvnw(null);
            wrleq.trlrh(0);
        }

        /// <summary>
        /// The nine arguments fill placeholders 0 to 8 in order.
        /// </summary>
        public override string ToString()
        {
            return vztnn.lshji("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", xhqfs, gnlwh, satrh, jkkej, cjhdh, wvbxl.IsCompleted, nfyko.xtsct, zcknf.IsCompleted, petvs);
        }
    }
}
