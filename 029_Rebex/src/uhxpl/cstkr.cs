/*
 * Defines an SSH failure exception that keeps its status, disconnect reason, remote flag and
 * related values in the exception's Data dictionary, under keys produced by ez.fo, rather than in
 * fields. InitializeData maps the status to an error code and records the status, reason, remote
 * flag, reason number and reason name. It also carries over the source value from an inner
 * exception of the same type. The accessors read these entries back and fall back to defaults when
 * an entry is missing or holds another type. A separate context string, which is not serialized,
 * can prefix the message when the exception is wrapped.
 */
using System;
using System.Globalization;

using Rebex.Net;

namespace uhxpl
{
    /// <summary>
    /// The exception that is thrown when an SSH operation fails.
    /// </summary>
    public partial class cstkr : kqarv
    {
        [NonSerialized]
        private string context;

        /// <summary>
        /// Reads the status from Data; a missing entry or one of another type gives pqftz.
        /// </summary>
        public osfoi slxzx
        {
            get { return this.Data[ez.fo(1883)] as osfoi? ?? osfoi.pqftz; }
        }

        internal aspvl azrdq
        {
            get { return this.Data[ez.fo(1869)] as aspvl? ?? aspvl.sqnps; }
        }

        internal bool mlqbt
        {
            get { return this.Data[ez.fo(1863)] as bool? ?? false; }
        }

        /// <summary>
        /// True when the failure came from the remote side or carries a reason other than the
        /// default.
        /// </summary>
        internal bool qdgsp
        {
            get { return this.mlqbt || this.azrdq != default(aspvl); }
        }

        internal string ctdkn
        {
            get { return this.Data[ez.fo(1721)] as string; }
            set { this.Data[ez.fo(1721)] = value; }
        }

        public ophxr gbsbc()
        {
            return this.Data[ez.fo(1714)] as ophxr;
        }

        internal void xwgrz(ophxr info)
        {
            this.Data[ez.fo(1714)] = info;
        }

        internal string gxyoj
        {
            get { return this.context; }
            set { this.context = value; }
        }

        /// <summary>
        /// Prefixes the message with the context through rwcod.rgegg when context is set, and
        /// otherwise returns the plain message. The copy constructor uses the result as its own
        /// message.
        /// </summary>
        internal string xveml()
        {
            var prefix = this.context;
            return prefix == null ? this.Message : rwcod.rgegg(prefix, this.Message);
        }

        /// <summary>
        /// Builds the message from a local-or-remote marker, a reason label and the description.
        /// Reasons without a label here, including sqnps, qoesx and kvnzn, are shown as a formatted
        /// number.
        /// </summary>
        private static string BuildReasonMessage(aspvl reason, bool remote, string description)
        {
            string reasonName;

            switch (reason)
            {
                case aspvl.wqgom: reasonName = ez.fo(1696); break;
                case aspvl.wnkfl: reasonName = ez.fo(1664); break;
                case aspvl.wlkpa: reasonName = ez.fo(1776); break;
                case aspvl.pdpmq: reasonName = ez.fo(1757); break;
                case aspvl.whndy: reasonName = ez.fo(1739); break;
                case aspvl.icsfg: reasonName = ez.fo(1590); break;
                case aspvl.mpjjk: reasonName = ez.fo(1565); break;
                case aspvl.bwegl: reasonName = ez.fo(1539); break;
                case aspvl.dykul: reasonName = ez.fo(1636); break;
                case aspvl.cyucg: reasonName = ez.fo(1621); break;
                case aspvl.wmbbs: reasonName = ez.fo(1466); break;
                case aspvl.wfjrr: reasonName = ez.fo(1440); break;
                case aspvl.ahbhg: reasonName = ez.fo(1409); break;
                case aspvl.maper: reasonName = ez.fo(1494); break;
                default: reasonName = rwcod.rgegg(ez.fo(1473), (int)reason); break;
            }

            return rwcod.lzpac(ez.fo(1325), remote ? ez.fo(1386) : ez.fo(1388), reasonName, description);
        }

        internal cstkr(aspvl reason, bool remote, string description)
        : this(reason, remote, cstkr.BuildReasonMessage(reason, remote, description), null)
        {
        }

        internal cstkr(aspvl reason, string message)
        : this(reason, false, message, null)
        {
        }

        internal cstkr(aspvl reason, string message, Exception inner)
        : this(reason, false, message, inner)
        {
        }

        internal cstkr(osfoi status, string message)
        : this(message, null, status)
        {
        }

        /// <summary>
        /// Wraps another instance. The new message includes that instance's context, the original
        /// becomes the inner exception, and its status, remote flag and reason are copied over.
        /// </summary>
        internal cstkr(cstkr e)
        : base(e.xveml(), e)
        {
            this.InitializeData(e.slxzx, e.mlqbt, e.azrdq, e);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="cstkr"/> class.
        /// </summary>
        public cstkr()
        : this(null, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="cstkr"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public cstkr(string message)
        : this(message, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="cstkr"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="inner">The exception inner exception.</param>
        public cstkr(string message, Exception inner)
        : this(message, inner, osfoi.pqftz) { }

        /// <summary>
        /// srsvp and wlkkt share one code, and any unlisted status falls back to the code used for
        /// pqftz. The reason is stored three ways: as the enum, as an invariant-culture number and
        /// as a name.
        /// </summary>
        private void InitializeData(osfoi status, bool remote, aspvl reason, Exception inner)
        {
            clhdi code;

            switch (status)
            {
                case osfoi.pqftz: code = clhdi.xtmqz; break;
                case osfoi.drgkp: code = clhdi.mkclx; break;
                case osfoi.jgjuh: code = clhdi.oueme; break;
                case osfoi.srsvp:
                case osfoi.wlkkt: code = clhdi.ddrht; break;
                case osfoi.qcdsr: code = clhdi.qbcqt; break;
                case osfoi.adsqy: code = clhdi.ejkoy; break;
                case osfoi.jvyan: code = clhdi.ConnectionLost; break;
                default: code = clhdi.xtmqz; break;
            }

            this.Data[ez.fo(1883)] = status;
            this.Data[ez.fo(1869)] = reason;
            this.Data[ez.fo(1863)] = remote;
            this.Data[ez.fo(26246)] = code;
            this.Data[ez.fo(26365)] = ((int)reason).ToString(CultureInfo.InvariantCulture);
            this.Data[ez.fo(26354)] = cstkr.GetReasonName(reason);

            // The source value is copied only from an inner exception of this type, and only when
            // that value is non-null, so a null source leaves the current entry unchanged.
            var ex = inner as cstkr;
            if (ex != null)
            {
                var source = ex.ctdkn;
                if (source != null) this.ctdkn = source;
            }
        }

        /// <summary>
        /// Returns a name for each listed reason and otherwise the invariant decimal number; for
        /// example, an unlisted value 42 gives "42".
        /// </summary>
        private static string GetReasonName(aspvl reason)
        {
            switch (reason)
            {
                case aspvl.qoesx: return ez.fo(1377);
                case aspvl.sqnps: return ez.fo(1369);
                case aspvl.wqgom: return ez.fo(1357);
                case aspvl.wnkfl: return ez.fo(1205);
                case aspvl.wlkpa: return ez.fo(1195);
                case aspvl.kvnzn: return ez.fo(1173);
                case aspvl.pdpmq: return ez.fo(1166);
                case aspvl.whndy: return ez.fo(1159);
                case aspvl.icsfg: return ez.fo(1264);
                case aspvl.mpjjk: return ez.fo(1244);
                case aspvl.bwegl: return ez.fo(1216);
                case aspvl.dykul: return ez.fo(1069);
                case aspvl.cyucg: return ez.fo(1052);
                case aspvl.wmbbs: return ez.fo(1028);
                case aspvl.wfjrr: return ez.fo(1143);
                case aspvl.ahbhg: return ez.fo(1109);
                case aspvl.maper: return ez.fo(2994);
                default: return ((int)reason).ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
