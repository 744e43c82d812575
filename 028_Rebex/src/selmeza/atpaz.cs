/*
 * Holds a server user's credentials together with an optional virtual root, which is either a
 * rooted local directory path or a path inside a file system obtained from a pexam provider, and
 * installs it through guzyz. When a session needs a file system, gqlhx takes a snapshot of the
 * root and file system under syncRoot. It may wrap the file system in rtnkd with the impersonation
 * callback, and then builds a zvaru from it. Extra behaviour such as impersonation, skipping the
 * root check and MFA is set and read by name through pncvc, and featb derives the effective shell
 * kind from whether a root exists.
 */
namespace selmeza {
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class atpaz : ehnkr, pncvc {

        private readonly object syncRoot = new object();
        private znxtd fileSystem;
        private string virtualRoot;
        private string initialPath;
        private nfxss shellKind;
        private Func<Func<object>, object> runImpersonated;
        private bool skipVirtualRootPathCheck;
        private Func<Func<string, Nullable<bool>>> getMfaProvider;
        private IDictionary<string, object> mfaOptions;

        private const string RunImpersonatedFuncOption = "RunImpersonatedFunc";
        private const string SkipVirtualRootPathCheckOption = "SkipVirtualRootPathCheck";
        private const string GetMfaProviderFuncOption = "GetMfaProviderFunc";
        private const string MfaOptionsOption = "MfaOptions";


        public atpaz(string userName, string password) : this(userName, password, (string)null, null, nfxss.kmemr) {
        }
        public atpaz(string userName, string password, string virtualRootPath) : this(userName, password, virtualRootPath, null, nfxss.kmemr) {
        }
        public atpaz(string userName, string password, pexam provider, string virtualRootPath) : this(userName, password, provider, virtualRootPath, null, nfxss.kmemr) {
        }
        public atpaz(string userName, string password, nfxss shellType) : this(userName, password, (string)null, null, shellType) {
        }
        public atpaz(string userName, string password, string virtualRootPath, nfxss shellType) : this(userName, password, virtualRootPath, null, shellType) {
        }
        public atpaz(string userName, string password, pexam provider, string virtualRootPath, nfxss shellType) : this(userName, password, provider, virtualRootPath, null, shellType) {
        }
        public atpaz(string userName, string password, string virtualRootPath, string initialVirtualPath) : this(userName, password, null, virtualRootPath, initialVirtualPath, nfxss.kmemr) {
        }
        public atpaz(string userName, string password, pexam provider, string virtualRootPath, string initialVirtualPath) : this(userName, password, provider, virtualRootPath, initialVirtualPath, nfxss.kmemr) {
        }
        internal atpaz(string userName, string password, string virtualRootPath, string initialVirtualPath, nfxss shellType) : this(userName, password, null, virtualRootPath, initialVirtualPath, shellType) {
        }

        /// <summary>
        /// All public constructors end here. Without a virtual root or a provider the initial path stays null,
        /// and tbpge then falls back to the same default that is used for an empty initial path.
        /// </summary>
        internal atpaz(string userName, string password, pexam provider, string virtualRootPath, string initialVirtualPath, nfxss shellType) : base(userName, password) {
            // guzyz runs here, before any option can be set through pncvc, so
            // skipVirtualRootPathCheck is always false at this point and a provider root is always
            // checked.
            if (virtualRootPath != null || provider != null) {
                this.guzyz(provider, virtualRootPath);
                // Occurrences of b.q(11442) are replaced by b.q(11404), and the next step adds a
                // leading b.q(11404) if it is missing, so the stored initial path always begins
                // with it.
                this.initialPath = string.IsNullOrEmpty(initialVirtualPath) ? b.q(11404) : initialVirtualPath.Replace(b.q(11442), b.q(11404));
                if (!this.initialPath.StartsWith(b.q(11404))) {
                    this.initialPath = b.q(11404) + this.initialPath;
                }
            }
            // Only kmemr, vmuhr and mprid are accepted; any other value throws before shellKind is
            // assigned.
            if (shellType != nfxss.kmemr && shellType != nfxss.vmuhr && shellType != nfxss.mprid) {
                throw eybkj.uvfwt(b.q(674), shellType, b.q(680));
            }
            this.shellKind = shellType;
        }

        /// <summary>
        /// Used by miccq to wrap a plain ehnkr. The wrapper has no virtual root, so gqlhx returns
        /// null for it and featb reports kbnak.
        /// </summary>
        private atpaz(ehnkr serverUser) : base(serverUser) {
        }

        /// <summary>
        /// Returns the same instance when it is already an atpaz; otherwise every call creates a
        /// new wrapper.
        /// </summary>
        internal static atpaz miccq(ehnkr p0) { return p0 as atpaz ?? new atpaz(p0); }

        /// <summary>
        /// Returns null for null. Otherwise it throws unless the path is rooted and, when it starts
        /// with b.q(756), has a b.q(11442) at index 2 or later that is not the last character. The
        /// path is then made absolute with GetFullPath and must pass yywch.ektlf.
        /// </summary>
        private static string NormalizeRootPath(string path) {
            if (path == null) {
                return null;
            }
            if (!Path.IsPathRooted(path)) {
                throw new ArgumentException(b.q(704));
            }
            if (path.StartsWith(b.q(756))) {
                int separatorIndex = path.IndexOf(b.q(11442), 2);
                if (separatorIndex < 0 || separatorIndex == (path.Length - 1)) {
                    throw new ArgumentException(b.q(763), b.q(745));
                }
            }
            path = Path.GetFullPath(path);
            if (!yywch.ektlf(path)) {
                throw new ArgumentException(b.q(793), b.q(745));
            }
            return path;
        }

        /// <summary>
        /// With a provider, the path defaults to b.q(11404) and is stored without normalization,
        /// and the file system comes from the provider's vbhgw. Without a provider, the path is
        /// required and normalized, and the file system is left null so that gqlhx falls back to
        /// p0.zeigq().
        /// </summary>
        public void guzyz(pexam p0, string p1 = null) {
            znxtd rootFileSystem = null;
            if (p0 != null) {
                p1 = p1 ?? b.q(11404);
                exmmr source = p0;
                tggbo pathProvider = source.fwchr<tggbo>();
                lydhe fileSystemProvider = source.fwchr<lydhe>();
                // If the provider lacks either capability, rootFileSystem stays null and the next
                // check throws InvalidOperationException.
                if (pathProvider != null && fileSystemProvider != null) {
                    if (!this.skipVirtualRootPathCheck) {
                        // The check runs on the provider's megpu joined to the requested root by
                        // b.q(880). When tvqjs rejects that path, the call fails before any field
                        // changes.
                        cpths rootPath = new cpths(pathProvider.megpu + b.q(880) + p1);
                        if (!((kuxoa)pathProvider).tvqjs(rootPath)) {
                            throw new ArgumentException(b.q(793), b.q(745));
                        }
                    }
                    rootFileSystem = fileSystemProvider.vbhgw;
                }
                if (rootFileSystem == null) {
                    throw new InvalidOperationException(b.q(886));
                }
            } else {
                if (p1 == null) {
                    throw new ArgumentException(b.q(817), b.q(15232));
                }
                p1 = NormalizeRootPath(p1);
            }
            // Both fields are replaced together under the lock, so gqlhx never sees a root from
            // one call paired with a file system from another.
            lock (this.syncRoot) {
                this.fileSystem = rootFileSystem;
                this.virtualRoot = p1;
            }
        }

        internal znxtd gqlhx(gwgkd p0, kkhpr p1, aturm p2) {
            znxtd rootFileSystem;
            string rootPath;
            lock (this.syncRoot) {
                rootFileSystem = this.fileSystem;
                rootPath = this.virtualRoot;
            }
            // A null root means no virtual file system, and callers get null.
            if (rootPath == null) {
                return null;
            }
            if (rootFileSystem == null) {
                rootFileSystem = p0.zeigq();
                if (rootFileSystem == null) {
                    return null;
                }
            }
            // The callback is read once into a local, so a concurrent vswgo call cannot change it
            // between the null check and the wrap.
            Func<Func<object>, object> impersonation = this.runImpersonated;
            if (impersonation != null) {
                rootFileSystem = new rtnkd(rootFileSystem, impersonation);
            }
            return new zvaru(p0, p1, rootFileSystem, rootPath, this, p2);
        }

        object pncvc.iwfxq(string name) {
            if (name == b.q(952)) {
                return this.runImpersonated;
            }
            if (name == b.q(940)) {
                return this.skipVirtualRootPathCheck;
            }
            if (name == b.q(965)) {
                return this.getMfaProvider;
            }
            if (name == b.q(1016)) {
                return this.mfaOptions;
            }
            // Any name other than the four recognised ones throws InvalidOperationException.
            throw new InvalidOperationException(b.q(82));
        }

        void pncvc.vswgo(string name, object value) {
            if (name == b.q(952)) {
                // For the two callback options, null clears the setting and a value of any other
                // delegate type throws ArgumentException.
                if (value == null) {
                    this.runImpersonated = null;
                    return;
                }
                Func<Func<object>, object> impersonation = value as Func<Func<object>, object>;
                if (impersonation == null) {
                    throw new ArgumentException(b.q(70), b.q(116));
                }
                this.runImpersonated = impersonation;
                return;
            } else if (name == b.q(940)) {
                // Any value that is not a bool, including null, turns the check back on. The flag
                // only affects guzyz calls made after it is set.
                this.skipVirtualRootPathCheck = (value is bool) ? ((bool)value) : false;
                return;
            } else if (name == b.q(965)) {
                if (value == null) {
                    this.getMfaProvider = null;
                    return;
                }
                Func<Func<string, Nullable<bool>>> mfaProvider = value as Func<Func<string, Nullable<bool>>>;
                if (mfaProvider == null) {
                    throw new ArgumentException(b.q(70), b.q(116));
                }
                this.getMfaProvider = mfaProvider;
                return;
            } else if (name == b.q(1016)) {
                // Unlike the callbacks, null cannot clear this option: the cast yields null and
                // ArgumentException is thrown.
                IDictionary<string, object> options = value as IDictionary<string, object>;
                if (options == null) {
                    throw new ArgumentException(b.q(70), b.q(116));
                }
                this.mfaOptions = options;
                return;
            }
            throw new InvalidOperationException(b.q(82));
        }

        internal Func<Func<string, Nullable<bool>>> tpqod { get { return this.getMfaProvider; } }
        internal IDictionary<string, object> honhp { get { return this.mfaOptions; } }

        internal string tbpge() { return this.initialPath ?? b.q(11404); }

        /// <summary>
        /// With no virtual root the result is kbnak. With a root, the default kmemr maps to mprid
        /// and vmuhr or mprid is returned unchanged, so kmemr plus a root gives mprid.
        /// </summary>
        internal nfxss featb { get { return this.virtualRoot == null ? nfxss.kbnak : (this.shellKind == nfxss.kmemr ? nfxss.mprid : this.shellKind); } }
    }
}
