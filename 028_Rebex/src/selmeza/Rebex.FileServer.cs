/*
 * Configures and supports a file server: settings with range-checked values, two file-system
 * wrappers, a session wrapper, and users that keep a password digest instead of the password.
 * ServerSettings fills in defaults in its constructor and registers the prime/generator groups
 * whose bit size fits sshParameters' range. It also lets some internal values be read and written
 * by name through rojhf and mlfal. ImpersonatingFileSystem routes each znxtd call through a
 * supplied delegate and wraps returned directories in ImpersonatingDirectory, so their attribute
 * reads use the same delegate; RootOnlyFileSystem answers for a single directory and refuses
 * everything else. ServerSession shares one thread-local slot across all sessions, which Attach
 * checks before handing it to dtoom, and ServerUser keeps only an HMAC of the password.
 */
namespace selmeza
{
    using System;
    using System.Text;
    
    /// <summary>
    /// Holds server-wide values whose defaults are set in the constructor. Numeric and encoding
    /// setters validate their input and leave the field unchanged when a value is rejected. Some
    /// internal settings are also reachable by name through rojhf and mlfal, which override the
    /// base tepta lookup.
    /// </summary>
    public class ServerSettings : tepta
    {
        /// <summary>
        /// Receives an llrhx call whenever ServerOptions or SshParameters is replaced through its
        /// setter.
        /// </summary>
        private readonly gwgkd server;
        private hyckh serverOptions;
        private zjzpi sshParameters;
        private System.IO.FileShare fileShareMode;
        private string stringSetting1;
        private string stringSetting2;
        private bool boolSetting2;
        private string stringSetting3;
        private string stringSetting4;
        private string stringSetting5;
        private string stringSetting6;
        private bool boolSetting3;
        private bool boolSetting4;
        private bool boolSetting5;
        private bool boolSetting6;
        private bool boolSetting7;
        private System.Text.Encoding legacyEncoding;
        private System.Text.Encoding textEncoding;
        private const string ChannelBufferSizeKey = "SftpChannelBufferSize";
        private int channelBufferSize;
        private const string AllowAuthenticationWithAnyKeyKey = "AllowAuthenticationWithAnyKey";
        private bool allowAuthenticationWithAnyKey;
        private const string ReadPermissionsKey = "SftpReadPermissions";
        private int readPermissions;
        private const string WritePermissionsKey = "SftpWritePermissions";
        private int writePermissions;
        private const string DirectoryPermissionsKey = "SftpDirectoryPermissions";
        private int directoryPermissions;
        private bool boolSetting1;
        private int maxProtocolVersion;
        
        /// <summary>
        /// Defaults for BoolSetting1, FileShareMode, both encodings and BoolSetting3 go through
        /// their property setters, so the encoding checks run here too. maxProtocolVersion and the
        /// buffer and permission values are written straight to fields and skip their range checks,
        /// though each starting value lies inside its range.
        /// </summary>
        internal ServerSettings(selmeza.gwgkd server)
        {
            this.server = server;
            serverOptions = new selmeza.hyckh();
            sshParameters = new selmeza.zjzpi();
            BoolSetting1 = true;
            FileShareMode = (System.IO.FileShare.Read | System.IO.FileShare.Delete);
            // Falls back to UTF8 when spqtx.irqtl fails IsAsciiCompatible, so the LegacyEncoding
            // setter does not throw NotSupportedException because of irqtl.
            LegacyEncoding = (IsAsciiCompatible(selmeza.spqtx.irqtl) ? selmeza.spqtx.irqtl : System.Text.Encoding.UTF8);
            TextEncoding = System.Text.Encoding.UTF8;
            BoolSetting3 = true;
            // Version 5 is the top of MaxProtocolVersion's 3..5 range. 524288 bytes (512 KiB) sits
            // between the 128 KiB floor and the 64 MiB cap of ChannelBufferSize. The three
            // permission values are within 0..511.
            maxProtocolVersion = 5;
            channelBufferSize = 524288;
            readPermissions = 256;
            writePermissions = 128;
            directoryPermissions = 320;
            selmeza.aowkj group;
            group = new selmeza.aowkj();
            // The table is read as flat pairs: an even index holds a prime and the next index its
            // generator. Its length must be even, or groups[index + 1] throws
            // IndexOutOfRangeException on the last step.
            byte[][] groups = selmeza.gezoz.jvenj;
            int minBits;
            int maxBits;
            // Fills the inclusive bit range that a group must fall in to be registered.
            sshParameters.mibmi(out minBits, out maxBits);
            int index = 0;
            for (
            ; (index < groups.Length); 
            ) {
                byte[] prime = groups[index];
                byte[] generator = groups[(index + 1)];
                // Bit size comes from the byte length: a 256-byte prime gives 2048 bits and is
                // registered only if minBits <= 2048 <= maxBits.
                int bits = (prime.Length * 8);
                if (((bits >= minBits) 
                            && (bits <= maxBits))) {
                    // The same aowkj instance is reused for every matching pair, with both fields
                    // overwritten before each ddade call.
                    group.lszxp = prime;
                    group.ufixj = generator;
                    sshParameters.ddade(group, bits);
                }
                // Steps by two to move to the next prime/generator pair.
                index = (index + 2);
            }
        }
        
        public bool BoolSetting1
        {
            get
            {
                return this.boolSetting1;
            }
            set
            {
                this.boolSetting1 = value;
            }
        }
        
        public System.IO.FileShare FileShareMode
        {
            get
            {
                return this.fileShareMode;
            }
            set
            {
                this.fileShareMode = value;
            }
        }
        
        public string StringSetting1
        {
            get
            {
                return this.stringSetting1;
            }
            set
            {
                this.stringSetting1 = value;
            }
        }
        
        public string StringSetting2
        {
            get
            {
                return this.stringSetting2;
            }
            set
            {
                this.stringSetting2 = value;
            }
        }
        
        public bool BoolSetting2
        {
            get
            {
                return this.boolSetting2;
            }
            set
            {
                this.boolSetting2 = value;
            }
        }
        
        public string StringSetting3
        {
            get
            {
                return this.stringSetting3;
            }
            set
            {
                this.stringSetting3 = value;
            }
        }
        
        public string StringSetting4
        {
            get
            {
                return this.stringSetting4;
            }
            set
            {
                this.stringSetting4 = value;
            }
        }
        
        public string StringSetting5
        {
            get
            {
                return this.stringSetting5;
            }
            set
            {
                this.stringSetting5 = value;
            }
        }
        
        public string StringSetting6
        {
            get
            {
                return this.stringSetting6;
            }
            set
            {
                this.stringSetting6 = value;
            }
        }
        
        public bool BoolSetting3
        {
            get
            {
                return this.boolSetting3;
            }
            set
            {
                this.boolSetting3 = value;
            }
        }
        
        public bool BoolSetting4
        {
            get
            {
                return this.boolSetting4;
            }
            set
            {
                this.boolSetting4 = value;
            }
        }
        
        public bool BoolSetting5
        {
            get
            {
                return this.boolSetting5;
            }
            set
            {
                this.boolSetting5 = value;
            }
        }
        
        public bool BoolSetting6
        {
            get
            {
                return this.boolSetting6;
            }
            set
            {
                this.boolSetting6 = value;
            }
        }
        
        public bool BoolSetting7
        {
            get
            {
                return this.boolSetting7;
            }
            set
            {
                this.boolSetting7 = value;
            }
        }
        
        /// <summary>
        /// Accepts 3 through 5 inclusive; 2 or 6 throws the exception built by eybkj.uvfwt and
        /// leaves the stored value unchanged.
        /// </summary>
        public int MaxProtocolVersion
        {
            get
            {
                return this.maxProtocolVersion;
            }
            set
            {
                if ((value < 3))
                {
                    throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
                }
                if ((value <= 5))
                {
                    this.maxProtocolVersion = value;
                    return;
                }
                throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
            }
        }
        
        /// <summary>
        /// Accepts 131072 (128 KiB) through 67108864 (64 MiB) inclusive and throws through
        /// eybkj.uvfwt otherwise. mlfal assigns through this setter, so values set by name get the
        /// same check.
        /// </summary>
        internal int ChannelBufferSize
        {
            get
            {
                return this.channelBufferSize;
            }
            set
            {
                if ((value < 131072))
                {
                    throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
                }
                if ((value <= 67108864))
                {
                    this.channelBufferSize = value;
                    return;
                }
                throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
            }
        }
        
        internal bool AllowAuthenticationWithAnyKey
        {
            get
            {
                return this.allowAuthenticationWithAnyKey;
            }
            set
            {
                this.allowAuthenticationWithAnyKey = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 through 511 inclusive; WritePermissions and DirectoryPermissions below use the
        /// same bounds and the same exception.
        /// </summary>
        internal int ReadPermissions
        {
            get
            {
                return this.readPermissions;
            }
            set
            {
                if ((value < 0))
                {
                    throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
                }
                if ((value <= 511))
                {
                    this.readPermissions = value;
                    return;
                }
                throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
            }
        }
        
        internal int WritePermissions
        {
            get
            {
                return this.writePermissions;
            }
            set
            {
                if ((value < 0))
                {
                    throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
                }
                if ((value <= 511))
                {
                    this.writePermissions = value;
                    return;
                }
                throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
            }
        }
        
        internal int DirectoryPermissions
        {
            get
            {
                return this.directoryPermissions;
            }
            set
            {
                if ((value < 0))
                {
                    throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
                }
                if ((value <= 511))
                {
                    this.directoryPermissions = value;
                    return;
                }
                throw selmeza.eybkj.uvfwt(global::b.q(116), value, global::b.q(276));
            }
        }
        
        /// <summary>
        /// Null throws ArgumentNullException, and an encoding that fails IsAsciiCompatible throws
        /// NotSupportedException; in both cases the previous encoding is kept.
        /// </summary>
        public System.Text.Encoding LegacyEncoding
        {
            get
            {
                return this.legacyEncoding;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException(global::b.q(116));
                }
                if (IsAsciiCompatible(value))
                {
                    this.legacyEncoding = value;
                    return;
                }
                throw new System.NotSupportedException(global::b.q(290));
            }
        }
        
        /// <summary>
        /// True when either spqtx.zvhti or spqtx.oizgq accepts the encoding. The constructor
        /// default and both encoding setters rely on this single test.
        /// </summary>
        private static bool IsAsciiCompatible(System.Text.Encoding encoding)
        {
            return (selmeza.spqtx.zvhti(encoding) || selmeza.spqtx.oizgq(encoding));
        }
        
        /// <summary>
        /// Validated exactly like LegacyEncoding.
        /// </summary>
        public System.Text.Encoding TextEncoding
        {
            get
            {
                return this.textEncoding;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException(global::b.q(116));
                }
                if (IsAsciiCompatible(value))
                {
                    this.textEncoding = value;
                    return;
                }
                throw new System.NotSupportedException(global::b.q(290));
            }
        }
        
        /// <summary>
        /// The new object is stored before server.llrhx is called. Only replacing the object
        /// through this setter calls llrhx from this class; changing the object returned by the
        /// getter does not.
        /// </summary>
        public selmeza.hyckh ServerOptions
        {
            get
            {
                return this.serverOptions;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException(global::b.q(116));
                }
                this.serverOptions = value;
                this.server.llrhx();
            }
        }
        
        /// <summary>
        /// Same null check and llrhx call as ServerOptions. The constructor's ddade registration
        /// applied to the default object only, and this setter registers nothing into a
        /// replacement.
        /// </summary>
        public selmeza.zjzpi SshParameters
        {
            get
            {
                return this.sshParameters;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException(global::b.q(116));
                }
                this.sshParameters = value;
                this.server.llrhx();
            }
        }
        
        /// <summary>
        /// Maps a name to the current value of one of the internal settings kept here, using
        /// ordinal string equality; unrecognised names fall through to the base rojhf. Integer
        /// settings come back boxed as int and the flag as bool.
        /// </summary>
        internal override object rojhf(string name)
        {
            if ((name == global::b.q(326)))
            {
                return this.ChannelBufferSize;
            }
            if ((name == global::b.q(376)))
            {
                return this.readPermissions;
            }
            if ((name == global::b.q(364)))
            {
                return this.writePermissions;
            }
            if ((name == global::b.q(385)))
            {
                return this.directoryPermissions;
            }
            if ((name == global::b.q(446)))
            {
                return this.AllowAuthenticationWithAnyKey;
            }
            return base.rojhf(name);
        }
        
        /// <summary>
        /// Counterpart of rojhf for the same five names, but values are assigned through the
        /// properties so range checks apply. For example, setting the buffer-size name to 1024
        /// passes ToInt32 and then throws from ChannelBufferSize, because 1024 is below 131072.
        /// </summary>
        internal override void mlfal(string name, object value)
        {
            if ((name == global::b.q(326)))
            {
                this.ChannelBufferSize = ToInt32(value);
                return;
            }
            if ((name == global::b.q(376)))
            {
                this.ReadPermissions = ToInt32(value);
                return;
            }
            if ((name == global::b.q(364)))
            {
                this.WritePermissions = ToInt32(value);
                return;
            }
            if ((name == global::b.q(385)))
            {
                this.DirectoryPermissions = ToInt32(value);
                return;
            }
            if ((name == global::b.q(446)))
            {
                // Any value that is not a bool, including null or the string "true", sets the flag
                // to false instead of throwing.
                this.AllowAuthenticationWithAnyKey = ((value is bool) 
                            && ((bool)(value)));
                return;
            }
            base.mlfal(name, value);
        }
        
        /// <summary>
        /// Accepts only a boxed int and attempts no numeric conversion. A long 5L, a short, the
        /// string "5" or null each throws ArgumentException.
        /// </summary>
        private static int ToInt32(object value)
        {
            if ((value is int))
            {
                return ((int)(value));
            }
            throw new System.ArgumentException(global::b.q(70));
        }
    }
}
namespace selmeza
{
    using System;
    using System.Threading;
    
    /// <summary>
    /// A file system holding a single directory. Every member except vgvou and bcpyj throws the
    /// yvbsd built by CreateError, and vgvou succeeds for exactly one path.
    /// </summary>
    internal class RootOnlyFileSystem : znxtd
    {
        private static System.Exception CreateError()
        {
            return new yvbsd(tazgg.twmir);
        }
        
        private static System.Exception CreateAlternateError()
        {
            return new yvbsd(tazgg.mlker);
        }
        
        mfjvz znxtd.rjgin(string path, string pattern)
        {
            throw CreateError();
        }
        
        dfgaf znxtd.vfuvw(string path, fhayp access, adgsy mode)
        {
            throw CreateError();
        }
        
        void znxtd.fkjce(string path)
        {
            throw CreateError();
        }
        
        void znxtd.qeibt(string path)
        {
            throw CreateError();
        }
        
        void znxtd.bpccu(string path)
        {
            throw CreateError();
        }
        
        /// <summary>
        /// Returns directory attributes only when the path equals the b.q(11404) string; any other
        /// path, including null, throws.
        /// </summary>
        awgwn znxtd.vgvou(string path)
        {
            if ((path == global::b.q(11404)))
            {
                return new awgwn(Rebex.IO.ItemType.Directory, null, global::b.q(11622), null, null, null, null);
            }
            throw CreateError();
        }
        
        void znxtd.evzoh(string path, awgwn attributes)
        {
            throw CreateError();
        }
        
        void znxtd.zxfgu(string sourcePath, string targetPath)
        {
            throw CreateError();
        }
        
        void znxtd.jutqc(string sourcePath, string targetPath)
        {
            throw CreateError();
        }
        
        /// <summary>
        /// Built from '/' in all three char positions, then true, false and an empty char array;
        /// the result does not depend on any path.
        /// </summary>
        ghsbn znxtd.bcpyj()
        {
            return new selmeza.ghsbn('/', '/', '/', true, false, new char[0]);
        }
    }
    /// <summary>
    /// Wraps a directory obtained from an inner file system so that its attribute read runs through
    /// the same delegate the file system used.
    /// </summary>
    internal class ImpersonatingDirectory : mfjvz, selmeza.xzrkc
    {
        private readonly System.Func<System.Func<object>, object> impersonate;
        
        private readonly mfjvz innerDirectory;
        
        /// <summary>
        /// Both arguments are required; null for either throws ArgumentNullException before any
        /// field is set.
        /// </summary>
        public ImpersonatingDirectory(selmeza.mfjvz innerDirectory, System.Func<System.Func<object>, object> impersonateFunc)
        {
            if ((innerDirectory == null))
            {
                throw new System.ArgumentNullException(global::b.q(472));
            }
            if ((impersonateFunc == null))
            {
                throw new System.ArgumentNullException(global::b.q(459));
            }
            this.innerDirectory = innerDirectory;
            this.impersonate = impersonateFunc;
        }
        
        /// <summary>
        /// Forwarded directly, not through the delegate. The cast throws InvalidCastException if
        /// the inner directory does not implement xzrkc.
        /// </summary>
        public void glodu(bool value)
        {
            ((selmeza.xzrkc)(this.innerDirectory)).glodu(value);
        }
        
        public void dywde(selmeza.awgwn attributes)
        {
        }
        
        /// <summary>
        /// Hands ReadInnerAttributes to the delegate and casts whatever the delegate returns back
        /// to awgwn. A result that is neither an awgwn nor null throws InvalidCastException.
        /// </summary>
        public selmeza.awgwn pyrbe()
        {
            return ((selmeza.awgwn)(this.impersonate(this.ReadInnerAttributes)));
        }
        
        private object ReadInnerAttributes()
        {
            return this.innerDirectory.pyrbe();
        }
    }
    /// <summary>
    /// Wraps another znxtd so that each inner call is packed into a Func&lt;object&gt;, handed to
    /// runImpersonated, and its object result cast back. Void operations return null from the
    /// lambda only to fit that signature.
    /// </summary>
    internal class ImpersonatingFileSystem : znxtd
    {
        private readonly znxtd inner;
        private System.Func<System.Func<object>, object> runImpersonated;
        
        public ImpersonatingFileSystem(selmeza.znxtd inner, System.Func<System.Func<object>, object> runImpersonatedFunc)
        {
            this.inner = inner;
            this.runImpersonated = runImpersonatedFunc;
        }
        
        mfjvz znxtd.rjgin(string path, string pattern)
        {
            // The inner listing is obtained inside the delegate and then wrapped with the same
            // delegate. Later pyrbe calls on the result therefore also go through runImpersonated
            // instead of running outside it.
            return new selmeza.ImpersonatingDirectory(((selmeza.mfjvz)(this.runImpersonated(() => this.inner.rjgin(path, pattern)))), this.runImpersonated);
        }
        
        dfgaf znxtd.vfuvw(string path, fhayp access, adgsy mode)
        {
            return ((dfgaf)(this.runImpersonated(() => this.inner.vfuvw(path, access, mode))));
        }
        
        void znxtd.fkjce(string path)
        {
            this.runImpersonated(() =>
            {
                this.inner.fkjce(path);
                return null;
            });
        }
        
        void znxtd.qeibt(string path)
        {
            this.runImpersonated(() =>
            {
                this.inner.qeibt(path);
                return null;
            });
        }
        
        void znxtd.bpccu(string path)
        {
            this.runImpersonated(() =>
            {
                this.inner.bpccu(path);
                return null;
            });
        }
        
        awgwn znxtd.vgvou(string path)
        {
            return ((awgwn)(this.runImpersonated(() => this.inner.vgvou(path))));
        }
        
        void znxtd.evzoh(string path, awgwn attributes)
        {
            this.runImpersonated(() =>
            {
                this.inner.evzoh(path, attributes);
                return null;
            });
        }
        
        void znxtd.zxfgu(string sourcePath, string targetPath)
        {
            this.runImpersonated(() =>
            {
                this.inner.zxfgu(sourcePath, targetPath);
                return null;
            });
        }
        
        void znxtd.jutqc(string sourcePath, string targetPath)
        {
            this.runImpersonated(() =>
            {
                this.inner.jutqc(sourcePath, targetPath);
                return null;
            });
        }
        
        /// <summary>
        /// The only member not routed through runImpersonated; the inner result is returned as is.
        /// </summary>
        ghsbn znxtd.bcpyj()
        {
            return this.inner.bcpyj();
        }
    }
}
namespace selmeza
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading;
    
    /// <summary>
    /// Typed collection over a dictionary supplied by the caller; jdnnr hands each user back
    /// unchanged.
    /// </summary>
    public class UserCollection : fczqj<ServerUser>
    {
        
        internal UserCollection(System.Collections.Generic.IDictionary<string, ServerUser> users) : 
                base(users)
        {
        }
        
        internal override ServerUser jdnnr(ServerUser user)
        {
            return user;
        }
        
        /// <summary>
        /// Creates the user with ServerUser's password hashing, adds it through the inherited Add,
        /// and returns that same instance. A null userName throws from the ServerUser constructor
        /// before anything is added.
        /// </summary>
        public ServerUser Add(string userName, string password)
        {
            ServerUser user;
            user = new ServerUser(userName, password);
            this.Add(user);
            return user;
        }
    }
    /// <summary>
    /// Public view of one connection's juipt: most properties read straight through to it. A shared
    /// thread-local slot records which session the current thread is working for.
    /// </summary>
    public class ServerSession
    {
        private const string ForeignSessionMessage = "Could not attach new session on this thread. Found existing and unexpected foreign ses" +
            "sion. This can be sign of the significant problems in the server (UserfileSystem c" +
            "lass) logic.";
        private juipt session;
        
        private object tag;
        
        /// <summary>
        /// Reads only the calling thread's slot, so it is null on any thread whose slot has not
        /// been set. Attach is the member here that hands the slot to dtoom.
        /// </summary>
        public static ServerSession Current
        {
            get
            {
                return selmeza.ServerSession.current.Value;
            }
        }
        
        /// <summary>
        /// There are three cases. An empty slot yields a dtoom built from this session and the
        /// slot. A slot already holding this session yields a default jzwha, so a nested attach on
        /// the same thread returns a different object from the first. A slot holding another
        /// session throws before either object is created.
        /// </summary>
        internal System.IDisposable Attach()
        {
            this.EnsureNoForeignSession();
            if ((selmeza.ServerSession.current.Value == null))
            {
                selmeza.dtoom<ServerSession> attachment;
                attachment = new dtoom<ServerSession>(this, selmeza.ServerSession.current);
                return attachment;
            }
            else
            {
                selmeza.jzwha noAttachment;
                noAttachment = default(selmeza.jzwha);
                return noAttachment;
            }
        }
        
        /// <summary>
        /// Passes when the slot is empty or holds this same session; otherwise throws a plain
        /// System.Exception with the b.q(507) text.
        /// </summary>
        private void EnsureNoForeignSession()
        {
            selmeza.ServerSession existing = selmeza.ServerSession.current.Value;
            if (((existing == null) 
                        || (existing == this)))
            {
                return;
            }
            throw new System.Exception(global::b.q(507));
        }
        
        internal juipt InnerSession
        {
            get
            {
                return this.session;
            }
        }
        
        public int Id
        {
            get
            {
                return this.session.oqwqc;
            }
        }
        
        public object Tag
        {
            get
            {
                return this.tag;
            }
            internal set
            {
                this.tag = value;
            }
        }
        
        public selmeza.nycmy Info
        {
            get
            {
                return ((selmeza.nycmy)(this.session.ycwpx));
            }
        }
        
        /// <summary>
        /// Only a session whose juipt is a pcckj reports that object's lfoam; any other session
        /// yields jecks.nnbil.
        /// </summary>
        public selmeza.jecks ProtocolKind
        {
            get
            {
                if ((this.session is selmeza.pcckj sshSession))
                {
                    return sshSession.lfoam;
                }
                return selmeza.jecks.nnbil;
            }
        }
        
        public string UserName
        {
            get
            {
                if ((this.User == null))
                {
                    return null;
                }
                return this.User.Name;
            }
        }
        
        /// <summary>
        /// The as-cast gives null when odoqr is null or not a ServerUser. UserName relies on this
        /// to return null instead of throwing.
        /// </summary>
        public selmeza.ServerUser User
        {
            get
            {
                return (this.session.odoqr as ServerUser);
            }
        }
        
        /// <summary>
        /// Derived from the client endpoint by rtoag.ohmen; ServerAddress does the same with the
        /// server endpoint guzdi.
        /// </summary>
        public System.Net.IPAddress ClientAddress
        {
            get
            {
                return selmeza.rtoag.ohmen(this.session.hwvqm);
            }
        }
        
        public System.Net.EndPoint ClientEndPoint
        {
            get
            {
                return this.session.hwvqm;
            }
        }
        
        public System.Net.IPAddress ServerAddress
        {
            get
            {
                return selmeza.rtoag.ohmen(this.session.guzdi);
            }
        }
        
        public System.Net.EndPoint ServerEndPoint
        {
            get
            {
                return this.session.guzdi;
            }
        }
        
        /// <summary>
        /// Measured from cctjy to DateTime.UtcNow. DateTime subtraction ignores Kind, so the result
        /// is right only if cctjy holds a UTC time.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return (System.DateTime.UtcNow - this.session.cctjy);
            }
        }
        
        internal string Identifier
        {
            get
            {
                return this.session.tmnlv;
            }
        }
        
        internal ServerSession(selmeza.juipt session)
        {
            this.session = session;
        }
        
        /// <summary>
        /// Calls cfkst on the inner session, while the internal DisposeSession calls its Dispose;
        /// these are two separate calls on juipt.
        /// </summary>
        public void Close()
        {
            this.session.cfkst();
        }
        
        internal void DisposeSession()
        {
            this.session.Dispose();
        }
        
        /// <summary>
        /// Encodes the text once with spqtx.irqtl, the encoding the settings constructor first
        /// tries for LegacyEncoding. It then writes those bytes to every channel whose sgmlv is an
        /// ltqep with a non-null uvxtz. Other channels are skipped, so a session with no such
        /// channel sends nothing and reports no error.
        /// </summary>
        public void SendMessage(string message)
        {
            if ((message == null))
            {
                throw new System.ArgumentNullException(global::b.q(653));
            }
            byte[] data = selmeza.spqtx.irqtl.GetBytes(message);
            selmeza.tyjwx[] channels = this.session.wuree();
            for (int i = 0; (i < channels.Length); i = (i + 1))
            {
                if (!((channels[i].sgmlv is selmeza.ltqep channel) 
                            && (channel.uvxtz != null)))
                {
                    continue;
                }
                channel.uvxtz.kozyv(data, 0, data.Length);
            }
        }
        
        /// <summary>
        /// ThreadLocal gives each thread its own slot, starting as null, and this one static
        /// instance is shared by every ServerSession.
        /// </summary>
        private static readonly System.Threading.ThreadLocal<selmeza.ServerSession> current = new System.Threading.ThreadLocal<selmeza.ServerSession>();
    }
    /// <summary>
    /// Stores a user name and, instead of the password, an HMAC of the password's UTF-8 bytes using
    /// SHA256 and a per-user 64-byte key. Copies made with the internal constructor share their
    /// master's key and hash arrays.
    /// </summary>
    public class ServerUser
    {
        private string userName;
        private readonly selmeza.ServerUser master;
        private readonly byte[] passwordKey;
        private readonly byte[] passwordHash;
        private const Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
        
        public string Name
        {
            get
            {
                return this.userName;
            }
            private set
            {
                this.userName = value;
            }
        }
        
        /// <summary>
        /// Returns the user this copy was made from, or the user itself when it was built from a
        /// name and password.
        /// </summary>
        internal selmeza.ServerUser GetMaster()
        {
            return this.master ?? this;
        }
        
        /// <summary>
        /// A null password leaves passwordKey and passwordHash null, so CheckPassword then returns
        /// false for every input. An empty password still gets a key and a hash.
        /// </summary>
        public ServerUser(string userName, string password)
        {
            if ((userName == null))
            {
                throw new System.ArgumentNullException(global::b.q(693));
            }
            this.Name = userName;
            if ((password != null))
            {
                byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
                using (xuect hmac = new xuect(HashAlgorithm))
                {
                    // The key is kept in a field because CheckPassword needs the same key to
                    // reproduce the hash.
                    this.passwordKey = selmeza.sjsam.sqpzj(64);
                    hmac.qutdp = auykb.Hmac;
                    hmac.pgbji(this.passwordKey);
                    this.passwordHash = hmac.ovcme(passwordBytes);
                }
            }
        }
        
        /// <summary>
        /// Shares rather than copies the master's key and hash arrays, since assigning an array
        /// field copies only its reference.
        /// </summary>
        internal ServerUser(selmeza.ServerUser master)
        {
            this.master = master;
            this.Name = master.Name;
            this.passwordKey = master.passwordKey;
            this.passwordHash = master.passwordHash;
        }
        
        /// <summary>
        /// Recomputes the HMAC of the candidate with the stored key and compares it byte by byte
        /// with the stored hash, returning false at the first difference. A null input, or a user
        /// without a hash, returns false without hashing.
        /// </summary>
        public bool CheckPassword(string password)
        {
            if ((password == null))
            {
                return false;
            }
            if ((this.passwordHash == null))
            {
                return false;
            }
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            using (xuect hmac = new xuect(HashAlgorithm))
            {
                hmac.qutdp = auykb.Hmac;
                hmac.pgbji(this.passwordKey);
                byte[] hash = hmac.ovcme(passwordBytes);
                // Both arrays come from the same SHA256 HMAC and so have equal length, which keeps
                // indexing passwordHash up to hash.Length in range.
                for (int i = 0; (i < hash.Length); i = (i + 1))
                {
                    if ((this.passwordHash[i] != hash[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        
        /// <summary>
        /// Returns only the name, never any password material.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
