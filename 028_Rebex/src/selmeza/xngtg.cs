/*
 * Exposes a running lsqcr process to callers, along with its session user, pseudo-terminal flag
 * and current path. Each operation forwards to the process and turns an ObjectDisposedException
 * into the IOException from gopgw, so work attempted after the process is disposed shows up as an
 * I/O failure. The stream accessors are passed through without that translation.
 */
namespace selmeza {
    using System;
    using System.IO;

    public class xngtg {

        private readonly lsqcr process;
        private readonly aturm context;
        private readonly bool hasPseudoTerminal;
        private readonly string currentPath;

        internal xngtg(lsqcr process, aturm context, bool hasPseudoTerminal, string currentPath) {
            this.process = process;
            this.context = context;
            this.hasPseudoTerminal = hasPseudoTerminal;
            this.currentPath = currentPath;
        }

        /// <summary>
        /// The user is context.ezoot cast with as, so the result is null when that object is not an
        /// ehnkr.
        /// </summary>
        public ehnkr lzlii { get { return this.context.ezoot as ehnkr; } }
        public bool ljspd { get { return this.hasPseudoTerminal; } }
        public string dgrix { get { return this.currentPath; } }

        public void szeic() {
            try {
                this.process.wuvtc();
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public void ivjns(string p0, params object[] p1) {
            try {
                this.process.uufjy(p0, p1);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public void xlffx(string p0, params object[] p1) {
            try {
                this.process.zfnos(p0, p1);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public void hfczn(object p0) {
            try {
                this.process.ryqcy(p0);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public void bjjfw(object p0) {
            try {
                this.process.ovbck(p0);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public void noegq() {
            try {
                this.process.vfows();
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public char? chxtv() {
            try {
                return this.process.twosa();
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        /// <summary>
        /// Same as fjbni(false).
        /// </summary>
        public string ybwfm() {
            try {
                return this.process.jibls(false);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        public string fjbni(bool p0) {
            try {
                return this.process.jibls(p0);
            }
            catch (ObjectDisposedException) {
                throw gopgw();
            }
        }
        /// <summary>
        /// A new exception is created on each call, so every failure throws its own instance with
        /// the same message.
        /// </summary>
        internal static IOException gopgw() { return new IOException(b.q(999)); }

        /// <summary>
        /// These return the process streams directly, so an ObjectDisposedException raised while
        /// using them is not translated.
        /// </summary>
        public Stream nudeg() { return this.process.osqsw; }
        public Stream xlujx() { return this.process.hbutb; }
        public Stream mkylo() { return this.process.tnpxd; }
    }
}
