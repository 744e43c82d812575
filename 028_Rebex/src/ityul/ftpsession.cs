/*
 * Serves one FTP client connection on the server side. The reply constants cover the greeting and
 * the data-connection, TLS, syntax, ordering, login and file-action failures, and the instance
 * fields hold the session's settings, control channel, file system, certificates, timeouts and
 * per-command values. Each command or operation is an async entry that copies this instance and
 * its inputs into a struct named by its zafll attribute, so every such struct can reach the shared
 * fields. Replies are built as text, optionally through the ReplyFormatAsync overloads, and sent
 * by ReplyAsync or TryReplyAsync. Data sockets come from OpenDataSocketAsync or
 * ConnectDataSocketAsync and are released by CloseDataSocket or CloseCompletedSocket, while the
 * reply and receive buffers are kept on the instance and reused.
 */
namespace ityul
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents an FTP session.
    /// </summary>
    internal partial class ftpsession : sujzw, acjei, nmgda, guldy
    {
        #region Constants

        /// <summary>
        /// Greeting text. In FTP, code 220 means the service is ready for a new user, so a client
        /// waits for this line before it sends commands.
        /// </summary>
        private const string SERVER_READY_LINE = "220 Rebex FTP Server ready.";

        /// <summary>
        /// Both 425 replies report a data connection that could not be set up. The second one marks
        /// a wait that ran out, so a client can tell a timeout from an outright failure.
        /// </summary>
        private const string DATA_NOT_OPEN = "425 Cannot open data connection.";
        private const string DATA_TIMEOUT = "425 Attempt to open data connection timed out.";

        /// <summary>
        /// TLS on the data channel fails in one of three ways here: the handshake times out, it
        /// fails, or the client did not resume the TLS session when resumption was required. All
        /// three use 425 because the data connection is then unusable.
        /// </summary>
        private const string SSL_NEGOTIATION_TIMEOUT = "425 Attempt to secure data connection timed out.";
        private const string SSL_NEGOTIATION_FAILED = "425 Cannot secure data connection.";
        private const string SSL_RESUMPTION_REQUIRED = "425 Cannot secure data connection - TLS session resumption required.";
        /// <summary>
        /// The 500 and 501 replies reject a command's length, syntax or argument. EPSV_LOCKED
        /// follows the FTP rule that after 'EPSV ALL' no other data-connection setup command is
        /// allowed, and PASV_LOCKED applies because a PASV reply can only carry an IPv4 address.
        /// </summary>
        private const string COMMAND_TOO_LONG = "500 Command too long.";
        private const string EPSV_LOCKED = "500 Command not allowed after 'EPSV ALL'.";
        private const string PASV_LOCKED = "500 'PASV' not allowed when using IPv6.";
        private const string INVALID_ARGUMENT = "501 Invalid argument.";
        /// <summary>
        /// The 502 reply rejects AUTH while it is disabled, and the 503 replies enforce command
        /// order: RNTO only directly after RNFR, AUTH first where it is expected. REST_INVALIDATED
        /// has {0} twice, so its one argument names the command in both places; with 'STOR' it
        /// reads "Cannot process 'STOR' command after 'REST' ... Send 'STOR' again now."
        /// </summary>
        private const string DISABLED_AUTH = "502 'AUTH' command disabled.";
        private const string EXPECTED_RNTO = "503 Expected 'RNTO' command.";
        private const string EXPECTED_RNFR = "503 Expected 'RNFR' before 'RNTO' command.";
        private const string EXPECTED_AUTH = "503 Expected 'AUTH' command.";
        private const string REST_INVALIDATED = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";
        /// <summary>
        /// The 530 replies follow the login order USER, then PASS, then ACCT where an account is
        /// also needed. Each one names the command the client must send next.
        /// </summary>
        private const string NOT_LOGGED_IN = "530 Not logged in.";
        private const string EXPECTED_PASS = "530 Not logged in. 'PASS' command expected.";
        private const string EXPECTED_ACCT = "530 Not logged in. 'ACCT' command expected.";
        /// <summary>
        /// The 550 replies report that the requested file action itself failed, including an
        /// internal error or a timeout, rather than a connection problem.
        /// </summary>
        private const string INTERNAL_ERROR = "550 Internal server error.";
        private const string INVALID_PATH = "550 Invalid path.";
        private const string OPERATION_TIMEOUT = "550 Operation timed out.";
        private const string FILE_NOT_FOUND = "550 No such file or directory.";

        /// <summary>
        /// The static readonly fields are shared by every session of this type and cannot be
        /// reassigned per session.
        /// </summary>
        private static readonly xoonf presetReply1;
        private static readonly xoonf presetReply2;
        private static readonly xoonf presetReply3;
        private static readonly xoonf presetReply4;
        private static readonly xoonf presetReply5;
        private static readonly xoonf presetReply6;

        #endregion

        /// <summary>
        /// Protocol label; it is internal so that other types in the assembly can read it.
        /// </summary>
        internal const string FriendlyName = "FTP";

        /// <summary>
        /// 21 is the standard FTP control port, and 990 the standard port for FTP over implicit
        /// TLS.
        /// </summary>
        private const int PORT_FTP = 21;
        private const int PORT_FTPS = 990;

        private const int PORT_OUT_OF_RANGE = 60000;

        private const int RESP_CHUNK_SIZE = 4096;
        private const int SEND_BUFFER = 65536;

        /// <summary>
        /// GetReplyBuffer creates this on first use and then clears and returns the same instance;
        /// it is never replaced.
        /// </summary>
        private xoonf replyBuffer;

        /// <summary>
        /// Fixed for the life of the session. Readonly fields can only be set during construction,
        /// so settings, channel, file system, protection levels, certificates and TLS parameters
        /// cannot change between commands.
        /// </summary>
        private readonly exaob server;
        private readonly Rebex.Net.Servers.FileServerSettings settings;
        private readonly int sessionIndex;
        private readonly fzakx<wfxiq> handlers;
        private readonly vvywg controlChannel;
        private readonly wkjkj fileSystem;
        private readonly ikaju provider;
        private readonly Rebex.Net.SslMode sslMode;
        private readonly Rebex.Net.Servers.FtpProtection controlProtection;
        private readonly Rebex.Net.Servers.FtpProtection dataProtection;
        private readonly Rebex.Security.Certificates.CertificateChain[] certificateChains;
        private readonly Rebex.Net.TlsParameters tlsParameters;
        private readonly vedye sessionOptions;
        private readonly string description;
        private readonly bool pathOption;

        private readonly DateTime createdAt;

        private readonly fbwym traceSettings;
        private readonly egczf eventSink;
        private readonly uaymf transferState;
        private readonly fitpf sessionToken;

        /// <summary>
        /// Not readonly. OnTimeout calls owjsk on one of these two, depending on which connection
        /// timed out.
        /// </summary>
        private fitpf controlTimeout;
        private fitpf dataTimeout;

        /// <summary>
        /// Mutable session values. Every async entry hands this instance to its struct, so any
        /// command can read or replace them between commands.
        /// </summary>
        private yrpio pendingTask;
        private Rebex.Net.Servers.ServerSession serverSession;
        private tfywj sessionState;

        private string lastInputLine;
        private Exception lastError;

        /// <summary>
        /// Holds the open data socket, or null. CloseDataSocket clears the field unless it is
        /// called with force.
        /// </summary>
        private Socket dataSocket;

        /// <summary>
        /// Starts as the default segment, whose Count is 0, so the first GetReceiveBuffer call with
        /// a positive size always allocates.
        /// </summary>
        private ArraySegment<byte> receiveBuffer;

        /// <summary>
        /// Per-session values with no initializers here; they stay null or false until a command
        /// sets them.
        /// </summary>
        private uvssn transferMode;
        private kiwjg login;
        private wbxya pathMapper;
        private pwtjz commandState;
        private string pendingName;
        private bool pendingFlag;
        private object userState;

        private string extraInfo;

        /// <summary>
        /// Handlers that receive htlfy&lt;Exception&gt; arguments; the field is null until one is
        /// attached.
        /// </summary>
        private EventHandler<htlfy<Exception>> errorHandler;

        /// <summary>
        /// Every async entry below follows this shape. A default struct of the type named in zafll
        /// gets a builder from ilrrb.plfrl, this instance, any inputs and -1. The builder's rlxvx
        /// then starts it by reference, and the builder's uyide is returned to the caller.
        /// </summary>
        [zafll(typeof(bv))]
        internal yrpio RunAsync()
        {
            bv stateMachine = default;
            stateMachine.bhmxe = ilrrb.plfrl();
            stateMachine.uxsfh = this;
            stateMachine.nlefi = -1;
            stateMachine.bhmxe.rlxvx<bv>(ref stateMachine);
            return stateMachine.bhmxe.uyide;
        }

        /// <summary>
        /// The argument text is copied into bw before the start, so this run uses the string
        /// exactly as it was passed; null is stored as null.
        /// </summary>
        [zafll(typeof(bw))]
        internal yrpio Command01Async(string arguments)
        {
            bw stateMachine = default;
            stateMachine.jvnyx = ilrrb.plfrl();
            stateMachine.gdqau = this;
            stateMachine.gdybx = arguments;
            stateMachine.hzpzb = -1;
            stateMachine.jvnyx.rlxvx<bw>(ref stateMachine);
            return stateMachine.jvnyx.uyide;
        }

        /// <summary>
        /// Takes no input, so everything this operation uses comes from the session fields reached
        /// through this.
        /// </summary>
        [zafll(typeof(bx))]
        internal yrpio Operation01Async()
        {
            bx stateMachine = default;
            stateMachine.elock = ilrrb.plfrl();
            stateMachine.eayur = this;
            stateMachine.ekxkg = -1;
            stateMachine.elock.rlxvx<bx>(ref stateMachine);
            return stateMachine.elock.uyide;
        }

        /// <summary>
        /// Same start sequence as Operation01Async, but with struct bz. It returns a yrpio that
        /// carries no typed result.
        /// </summary>
        [zafll(typeof(bz))]
        internal yrpio Operation02Async()
        {
            bz stateMachine = default;
            stateMachine.kqczx = ilrrb.plfrl();
            stateMachine.igwwa = this;
            stateMachine.xsejp = -1;
            stateMachine.kqczx.rlxvx<bz>(ref stateMachine);
            return stateMachine.kqczx.uyide;
        }

        [zafll(typeof(ca))]
        internal yrpio Operation03Async()
        {
            ca stateMachine = default;
            stateMachine.vcjai = ilrrb.plfrl();
            stateMachine.rdnhz = this;
            stateMachine.cxgbv = -1;
            stateMachine.vcjai.rlxvx<ca>(ref stateMachine);
            return stateMachine.vcjai.uyide;
        }

        /// <summary>
        /// Each CommandNNAsync entry has its own struct type, here cb, so changing one command's
        /// entry leaves the other entries untouched.
        /// </summary>
        [zafll(typeof(cb))]
        internal yrpio Command02Async(string arguments)
        {
            cb stateMachine = default;
            stateMachine.vvczz = ilrrb.plfrl();
            stateMachine.teaid = this;
            stateMachine.vliok = arguments;
            stateMachine.iifmq = -1;
            stateMachine.vvczz.rlxvx<cb>(ref stateMachine);
            return stateMachine.vvczz.uyide;
        }

        /// <summary>
        /// The arguments are stored in cc before rlxvx runs, following the sequence described at
        /// RunAsync.
        /// </summary>
        [zafll(typeof(cc))]
        internal yrpio Command03Async(string arguments)
        {
            cc stateMachine = default;
            stateMachine.waltz = ilrrb.plfrl();
            stateMachine.lurwn = this;
            stateMachine.gwmqj = arguments;
            stateMachine.largs = -1;
            stateMachine.waltz.rlxvx<cc>(ref stateMachine);
            return stateMachine.waltz.uyide;
        }

        [zafll(typeof(cd))]
        internal yrpio Command04Async(string arguments)
        {
            cd stateMachine = default;
            stateMachine.axcxn = ilrrb.plfrl();
            stateMachine.tmgzh = this;
            stateMachine.albir = arguments;
            stateMachine.onwhs = -1;
            stateMachine.axcxn.rlxvx<cd>(ref stateMachine);
            return stateMachine.axcxn.uyide;
        }

        /// <summary>
        /// The arguments are copied into ce, so later changes to the caller's variable do not reach
        /// this run.
        /// </summary>
        [zafll(typeof(ce))]
        internal yrpio Command05Async(string arguments)
        {
            ce stateMachine = default;
            stateMachine.wzezt = ilrrb.plfrl();
            stateMachine.fwuow = this;
            stateMachine.qvmnt = arguments;
            stateMachine.bigqa = -1;
            stateMachine.wzezt.rlxvx<ce>(ref stateMachine);
            return stateMachine.wzezt.uyide;
        }

        [zafll(typeof(cf))]
        internal yrpio Command06Async(string arguments)
        {
            cf stateMachine = default;
            stateMachine.xghzs = ilrrb.plfrl();
            stateMachine.qkptt = this;
            stateMachine.dozoy = arguments;
            stateMachine.ylrsj = -1;
            stateMachine.xghzs.rlxvx<cf>(ref stateMachine);
            return stateMachine.xghzs.uyide;
        }

        [zafll(typeof(cg))]
        internal yrpio Command07Async(string arguments)
        {
            cg stateMachine = default;
            stateMachine.qoybu = ilrrb.plfrl();
            stateMachine.diesd = this;
            stateMachine.mnkyp = arguments;
            stateMachine.vvahr = -1;
            stateMachine.qoybu.rlxvx<cg>(ref stateMachine);
            return stateMachine.qoybu.uyide;
        }

        [zafll(typeof(ch))]
        internal yrpio Command08Async(string arguments)
        {
            ch stateMachine = default;
            stateMachine.exoem = ilrrb.plfrl();
            stateMachine.qnqzy = this;
            stateMachine.hsbii = arguments;
            stateMachine.kkakb = -1;
            stateMachine.exoem.rlxvx<ch>(ref stateMachine);
            return stateMachine.exoem.uyide;
        }

        [zafll(typeof(ci))]
        internal yrpio Command09Async(string arguments)
        {
            ci stateMachine = default;
            stateMachine.iohpd = ilrrb.plfrl();
            stateMachine.ljncj = this;
            stateMachine.vkwjg = arguments;
            stateMachine.nwztf = -1;
            stateMachine.iohpd.rlxvx<ci>(ref stateMachine);
            return stateMachine.iohpd.uyide;
        }

        /// <summary>
        /// Uses struct cj; the argument string is stored before the start, as in every other
        /// single-argument command entry.
        /// </summary>
        [zafll(typeof(cj))]
        internal yrpio Command10Async(string arguments)
        {
            cj stateMachine = default;
            stateMachine.miian = ilrrb.plfrl();
            stateMachine.aojco = this;
            stateMachine.zixrm = arguments;
            stateMachine.uvnjt = -1;
            stateMachine.miian.rlxvx<cj>(ref stateMachine);
            return stateMachine.miian.uyide;
        }

        [zafll(typeof(ck))]
        internal yrpio Command11Async(string arguments)
        {
            ck stateMachine = default;
            stateMachine.mvaxx = ilrrb.plfrl();
            stateMachine.jhnnx = this;
            stateMachine.hwtqb = -1;
            stateMachine.mvaxx.rlxvx<ck>(ref stateMachine);
            return stateMachine.mvaxx.uyide;
        }

        [zafll(typeof(cl))]
        internal yrpio Command12Async(string arguments)
        {
            cl stateMachine = default;
            stateMachine.ibzhj = ilrrb.plfrl();
            stateMachine.gauku = this;
            stateMachine.iozbs = arguments;
            stateMachine.kqvmb = -1;
            stateMachine.ibzhj.rlxvx<cl>(ref stateMachine);
            return stateMachine.ibzhj.uyide;
        }

        /// <summary>
        /// Like the other OperationNNAsync entries, this takes no input and returns a yrpio with no
        /// typed result, unlike the zqpvy&lt;T&gt; entries further down.
        /// </summary>
        [zafll(typeof(cm))]
        internal yrpio Operation04Async()
        {
            cm stateMachine = default;
            stateMachine.mlicc = ilrrb.plfrl();
            stateMachine.jmhzf = this;
            stateMachine.vxeog = -1;
            stateMachine.mlicc.rlxvx<cm>(ref stateMachine);
            return stateMachine.mlicc.uyide;
        }

        [zafll(typeof(cn))]
        internal yrpio Command13Async(string arguments)
        {
            cn stateMachine = default;
            stateMachine.uzflh = ilrrb.plfrl();
            stateMachine.pgrst = this;
            stateMachine.icqhb = arguments;
            stateMachine.knjvt = -1;
            stateMachine.uzflh.rlxvx<cn>(ref stateMachine);
            return stateMachine.uzflh.uyide;
        }

        [zafll(typeof(co))]
        internal yrpio Operation05Async()
        {
            co stateMachine = default;
            stateMachine.rleor = ilrrb.plfrl();
            stateMachine.amaim = this;
            stateMachine.fuluv = -1;
            stateMachine.rleor.rlxvx<co>(ref stateMachine);
            return stateMachine.rleor.uyide;
        }

        /// <summary>
        /// The arguments are stored in cp before the start; the returned yrpio is the builder's
        /// uyide.
        /// </summary>
        [zafll(typeof(cp))]
        internal yrpio Command14Async(string arguments)
        {
            cp stateMachine = default;
            stateMachine.ssqmc = ilrrb.plfrl();
            stateMachine.obopm = this;
            stateMachine.chbwe = arguments;
            stateMachine.kxasb = -1;
            stateMachine.ssqmc.rlxvx<cp>(ref stateMachine);
            return stateMachine.ssqmc.uyide;
        }

        [zafll(typeof(cq))]
        internal yrpio Command15Async(string arguments)
        {
            cq stateMachine = default;
            stateMachine.jmeis = ilrrb.plfrl();
            stateMachine.owwsk = this;
            stateMachine.ouprp = arguments;
            stateMachine.pdhcv = -1;
            stateMachine.jmeis.rlxvx<cq>(ref stateMachine);
            return stateMachine.jmeis.uyide;
        }

        [zafll(typeof(cr))]
        internal yrpio Command16Async(string arguments)
        {
            cr stateMachine = default;
            stateMachine.kbckn = ilrrb.plfrl();
            stateMachine.qpzjj = this;
            stateMachine.vkxbq = arguments;
            stateMachine.mqjok = -1;
            stateMachine.kbckn.rlxvx<cr>(ref stateMachine);
            return stateMachine.kbckn.uyide;
        }

        [zafll(typeof(cs))]
        internal yrpio Command17Async(string arguments)
        {
            cs stateMachine = default;
            stateMachine.efyxp = ilrrb.plfrl();
            stateMachine.sqeqm = this;
            stateMachine.wpmgd = arguments;
            stateMachine.pfraf = -1;
            stateMachine.efyxp.rlxvx<cs>(ref stateMachine);
            return stateMachine.efyxp.uyide;
        }

        [zafll(typeof(ct))]
        internal yrpio Command18Async(string arguments)
        {
            ct stateMachine = default;
            stateMachine.tstvj = ilrrb.plfrl();
            stateMachine.dqfee = this;
            stateMachine.pzeom = arguments;
            stateMachine.pwtuh = -1;
            stateMachine.tstvj.rlxvx<ct>(ref stateMachine);
            return stateMachine.tstvj.uyide;
        }

        [zafll(typeof(cu))]
        internal yrpio Command19Async(string arguments)
        {
            cu stateMachine = default;
            stateMachine.mwhog = ilrrb.plfrl();
            stateMachine.ptwxh = this;
            stateMachine.nadzv = arguments;
            stateMachine.efeqg = -1;
            stateMachine.mwhog.rlxvx<cu>(ref stateMachine);
            return stateMachine.mwhog.uyide;
        }

        [zafll(typeof(cv))]
        internal yrpio Command20Async(string arguments)
        {
            cv stateMachine = default;
            stateMachine.qwcmb = ilrrb.plfrl();
            stateMachine.sugwk = this;
            stateMachine.uqtzm = arguments;
            stateMachine.oohjy = -1;
            stateMachine.qwcmb.rlxvx<cv>(ref stateMachine);
            return stateMachine.qwcmb.uyide;
        }

        [zafll(typeof(cw))]
        internal yrpio Command21Async(string arguments)
        {
            cw stateMachine = default;
            stateMachine.ydwpy = ilrrb.plfrl();
            stateMachine.dbctj = this;
            stateMachine.nuxri = arguments;
            stateMachine.pmndt = -1;
            stateMachine.ydwpy.rlxvx<cw>(ref stateMachine);
            return stateMachine.ydwpy.uyide;
        }

        [zafll(typeof(cx))]
        internal yrpio Command22Async(string arguments)
        {
            cx stateMachine = default;
            stateMachine.gojxb = ilrrb.plfrl();
            stateMachine.slrlh = this;
            stateMachine.flrsf = arguments;
            stateMachine.caulr = -1;
            stateMachine.gojxb.rlxvx<cx>(ref stateMachine);
            return stateMachine.gojxb.uyide;
        }

        /// <summary>
        /// Both the argument text and the flag are stored in cy before the start, so the flag value
        /// chosen by the caller holds for the whole run.
        /// </summary>
        [zafll(typeof(cy))]
        internal yrpio Command23Async(string arguments, bool flag)
        {
            cy stateMachine = default;
            stateMachine.bwjfe = ilrrb.plfrl();
            stateMachine.fridd = this;
            stateMachine.xfafz = arguments;
            stateMachine.yftwt = flag;
            stateMachine.tfdfb = -1;
            stateMachine.bwjfe.rlxvx<cy>(ref stateMachine);
            return stateMachine.bwjfe.uyide;
        }

        [zafll(typeof(cz))]
        internal yrpio Command24Async(string arguments)
        {
            cz stateMachine = default;
            stateMachine.rkuap = ilrrb.plfrl();
            stateMachine.hhfce = this;
            stateMachine.emrfh = arguments;
            stateMachine.dpjlj = -1;
            stateMachine.rkuap.rlxvx<cz>(ref stateMachine);
            return stateMachine.rkuap.uyide;
        }

        /// <summary>
        /// The headerLine value is copied into da before the start.
        /// </summary>
        [zafll(typeof(da))]
        internal yrpio Command25Async(string arguments, string headerLine)
        {
            da stateMachine = default;
            stateMachine.ojdhb = ilrrb.plfrl();
            stateMachine.coqsc = this;
            stateMachine.kjgxc = headerLine;
            stateMachine.acvkh = -1;
            stateMachine.ojdhb.rlxvx<da>(ref stateMachine);
            return stateMachine.ojdhb.uyide;
        }

        [zafll(typeof(db))]
        internal yrpio Command26Async(string arguments)
        {
            db stateMachine = default;
            stateMachine.svnhr = ilrrb.plfrl();
            stateMachine.wqkff = this;
            stateMachine.jhzxo = arguments;
            stateMachine.mywjp = -1;
            stateMachine.svnhr.rlxvx<db>(ref stateMachine);
            return stateMachine.svnhr.uyide;
        }

        [zafll(typeof(dc))]
        internal yrpio Command27Async(string arguments)
        {
            dc stateMachine = default;
            stateMachine.vdrli = ilrrb.plfrl();
            stateMachine.qhrpy = this;
            stateMachine.xztnu = arguments;
            stateMachine.yfxew = -1;
            stateMachine.vdrli.rlxvx<dc>(ref stateMachine);
            return stateMachine.vdrli.uyide;
        }

        [zafll(typeof(dd))]
        internal yrpio Command28Async(string arguments)
        {
            dd stateMachine = default;
            stateMachine.ryyov = ilrrb.plfrl();
            stateMachine.kcmzj = this;
            stateMachine.yjmbh = arguments;
            stateMachine.hpsvg = -1;
            stateMachine.ryyov.rlxvx<dd>(ref stateMachine);
            return stateMachine.ryyov.uyide;
        }

        /// <summary>
        /// The argument text, name and flag are all copied into de before the start.
        /// </summary>
        [zafll(typeof(de))]
        internal yrpio Command29Async(string arguments, string name, bool flag)
        {
            de stateMachine = default;
            stateMachine.rzgxg = ilrrb.plfrl();
            stateMachine.fcekw = this;
            stateMachine.vxgwj = arguments;
            stateMachine.nuzad = name;
            stateMachine.sunpk = flag;
            stateMachine.pkokp = -1;
            stateMachine.rzgxg.rlxvx<de>(ref stateMachine);
            return stateMachine.rzgxg.uyide;
        }

        /// <summary>
        /// Takes the same three inputs as Command29Async, but they go into struct df.
        /// </summary>
        [zafll(typeof(df))]
        internal yrpio Command30Async(string arguments, string name, bool flag)
        {
            df stateMachine = default;
            stateMachine.sxxsd = ilrrb.plfrl();
            stateMachine.skytd = this;
            stateMachine.vjudp = arguments;
            stateMachine.abyfm = name;
            stateMachine.mkkqn = flag;
            stateMachine.rtffu = -1;
            stateMachine.sxxsd.rlxvx<df>(ref stateMachine);
            return stateMachine.sxxsd.uyide;
        }

        /// <summary>
        /// The name is copied into dg before the start.
        /// </summary>
        [zafll(typeof(dg))]
        internal yrpio Command31Async(string arguments, string name)
        {
            dg stateMachine = default;
            stateMachine.knlfw = ilrrb.plfrl();
            stateMachine.ihdwt = this;
            stateMachine.exasm = name;
            stateMachine.pgfsf = -1;
            stateMachine.knlfw.rlxvx<dg>(ref stateMachine);
            return stateMachine.knlfw.uyide;
        }

        /// <summary>
        /// The name and the hoyuz value are copied into dh before the start.
        /// </summary>
        [zafll(typeof(dh))]
        internal yrpio Command32Async(string arguments, string name, hoyuz value)
        {
            dh stateMachine = default;
            stateMachine.sqagc = ilrrb.plfrl();
            stateMachine.cjvtz = this;
            stateMachine.ugoha = name;
            stateMachine.ahuph = value;
            stateMachine.llnrn = -1;
            stateMachine.sqagc.rlxvx<dh>(ref stateMachine);
            return stateMachine.sqagc.uyide;
        }

        /// <summary>
        /// Unlike the command entries, the builder comes from vfque&lt;czmui&gt;.vzgxn, is started
        /// with halsw, and its xruhf, a zqpvy&lt;czmui&gt;, is returned. Callers may leave out the
        /// last three inputs; they then default to a null pattern, xkaqi.bbhns and null options.
        /// </summary>
        [zafll(typeof(di))]
        private zqpvy<czmui> ExecuteTransferAsync(vvywg channel, hoyuz value, musut directory, pwtjz state, Regex pattern = null, xkaqi kind = xkaqi.bbhns, xoonf options = null)
        {
            di stateMachine = default;
            stateMachine.rfjhc = vfque<czmui>.vzgxn();
            stateMachine.rvojx = this;
            stateMachine.jtgem = channel;
            stateMachine.fuwnd = value;
            stateMachine.keefw = directory;
            stateMachine.apsss = state;
            stateMachine.gvdll = pattern;
            stateMachine.tzvpr = kind;
            stateMachine.xwvbg = options;
            stateMachine.vubpn = -1;
            stateMachine.rfjhc.halsw<di>(ref stateMachine);
            return stateMachine.rfjhc.xruhf;
        }

        /// <summary>
        /// Same shape as the other single-argument command entries, using struct dj.
        /// </summary>
        [zafll(typeof(dj))]
        internal yrpio Command33Async(string arguments)
        {
            dj stateMachine = default;
            stateMachine.uxjqy = ilrrb.plfrl();
            stateMachine.wkavv = this;
            stateMachine.ywzgr = arguments;
            stateMachine.oxguu = -1;
            stateMachine.uxjqy.rlxvx<dj>(ref stateMachine);
            return stateMachine.uxjqy.uyide;
        }

        /// <summary>
        /// The channel and entry are copied into dk. It returns a zqpvy&lt;czmui&gt;, the same
        /// result type as ExecuteTransferAsync.
        /// </summary>
        [zafll(typeof(dk))]
        private zqpvy<czmui> Process1Async(vvywg channel, rdmpi entry)
        {
            dk stateMachine = default;
            stateMachine.psfcu = vfque<czmui>.vzgxn();
            stateMachine.jxyly = this;
            stateMachine.uxwen = channel;
            stateMachine.lqsbw = entry;
            stateMachine.jwfet = -1;
            stateMachine.psfcu.halsw<dk>(ref stateMachine);
            return stateMachine.psfcu.xruhf;
        }

        /// <summary>
        /// The argument text, name and flag are copied into dl before the start.
        /// </summary>
        [zafll(typeof(dl))]
        internal yrpio Command34Async(string arguments, string name, bool flag)
        {
            dl stateMachine = default;
            stateMachine.amjmn = ilrrb.plfrl();
            stateMachine.mnwme = this;
            stateMachine.nfrdl = arguments;
            stateMachine.gogex = name;
            stateMachine.kmvja = flag;
            stateMachine.vurgc = -1;
            stateMachine.amjmn.rlxvx<dl>(ref stateMachine);
            return stateMachine.amjmn.uyide;
        }

        /// <summary>
        /// Takes the same inputs and returns the same result type as Process1Async, but with struct
        /// dm.
        /// </summary>
        [zafll(typeof(dm))]
        private zqpvy<czmui> Process2Async(vvywg channel, rdmpi entry)
        {
            dm stateMachine = default;
            stateMachine.psemh = vfque<czmui>.vzgxn();
            stateMachine.bedbg = this;
            stateMachine.advwb = channel;
            stateMachine.tirmm = entry;
            stateMachine.lbbcu = -1;
            stateMachine.psemh.halsw<dm>(ref stateMachine);
            return stateMachine.psemh.xruhf;
        }

        /// <summary>
        /// Read from the control channel's vddbp on every access; this class keeps no copy of it.
        /// </summary>
        internal Rebex.Security.Certificates.CertificateChain ClientCertificateChain
        {
            get
            {
                return controlChannel.vddbp;
            }
        }

        // Paths

        private string CombinePath(string fullPath, string diskPath)
        {
            // The disk path is first converted by dfjal.suunq using pathMapper and pathOption, and
            // olvll on that same mapper then joins fullPath with the result. Replacing pathMapper
            // between calls therefore changes both steps.
            string dir = dfjal.suunq(diskPath, pathMapper, pathOption);
            return pathMapper.olvll(fullPath, dir);
        }

        /// <summary>
        /// The buffer only grows. With a 4096-byte buffer, a request for 1024 returns the same
        /// 4096-byte segment, while a request for 8192 replaces it with a new 8192-byte array.
        /// Callers must rely on their own size rather than the returned Count, and old contents
        /// stay in place when no reallocation happens.
        /// </summary>
        private ArraySegment<byte> GetReceiveBuffer(int size)
        {
            if (receiveBuffer.Count < size)
            {
                receiveBuffer = new ArraySegment<byte>(new byte[size]);
            }
            return receiveBuffer;
        }

        // Shared -----------------------------------------------------------------

        private xoonf GetReplyBuffer()
        {
            // One xoonf per session: the first call creates it, and later calls run lmnwb on it
            // and return the same object. A reply obtained earlier is therefore the same instance
            // and should be sent before the next call.
            if (replyBuffer == null)
            {
                replyBuffer = new xoonf();
            }
            else
            {
                replyBuffer.lmnwb();
            }

            return replyBuffer;
        }

        private void OnTimeout(sggxf mode)
        {
            // While sessionState.IsOpened is true, a timeout is neither logged nor acted on.
            if (sessionState.IsOpened)
                return;

            // Only sggxf.fkjtz selects the data connection; every other mode value is handled as a
            // control-connection timeout.
            if (mode == sggxf.fkjtz)
            {
                jfhuj("Data connection timed out.");
                dataTimeout.owjsk();
            }
            else
            {
                jfhuj("Control connection timed out.");
                controlTimeout.owjsk();
            }
        }

        private bool ShouldReport(Exception eh)
        {
            // When sessionToken.vmwhj is true, nothing is reported, whatever the exception or the
            // trace settings.
            if (sessionToken.vmwhj)
                return false;

            // With no exception, the hrtzd trace setting alone decides.
            if (eh == null)
                return traceSettings.hrtzd;

            // && binds tighter than ||, so this reads (hrtzd && dpkgn(eh)) || vdzhm(eh). An
            // exception that passes vdzhm is reported even when hrtzd is false, but one that
            // passes only dpkgn also needs hrtzd.
            return traceSettings.hrtzd && tslbe.dpkgn(eh) || tslbe.vdzhm(eh);
        }

        private bool ShouldReportAlternate(Exception eh)
        {
            // Same rules as ShouldReport, with the gakhh setting in place of hrtzd, so each kind
            // of reporting can be turned on separately.
            if (sessionToken.vmwhj)
                return false;

            if (eh == null)
                return traceSettings.gakhh;

            return traceSettings.gakhh && tslbe.dpkgn(eh) || tslbe.vdzhm(eh);
        }

        private void CloseDirectory(musut dir, bool abort)
        {
            // The object cast compares references directly, bypassing any == operator that musut
            // may define.
            if ((object)dir == null)
                return;
            // The cast to ejxff sits inside the try, so a directory of another type lands in the
            // catch just like a failing atuzh. The error is logged through ksppw and never reaches
            // the caller.
            try
            {
                ((ejxff)dir).atuzh(abort);
            }
            catch (Exception eh)
            {
                ksppw("An error occurred while closing directory: {0}", eh, true);
            }
        }

        /// <summary>
        /// The entry and the close flag are copied into dn before the start.
        /// </summary>
        [zafll(typeof(dn))]
        private yrpio Process3Async(rdmpi entry, bool close)
        {
            dn stateMachine = default;
            stateMachine.exyzi = ilrrb.plfrl();
            stateMachine.akclq = this;
            stateMachine.xusbb = entry;
            stateMachine.ooxlk = close;
            stateMachine.keyxz = -1;
            stateMachine.exyzi.rlxvx<dn>(ref stateMachine);
            return stateMachine.exyzi.uyide;
        }

        [zafll(typeof(dp))]
        private yrpio Operation06Async()
        {
            dp stateMachine = default;
            stateMachine.wsray = ilrrb.plfrl();
            stateMachine.oqtzh = this;
            stateMachine.chbmr = -1;
            stateMachine.wsray.rlxvx<dp>(ref stateMachine);
            return stateMachine.wsray.uyide;
        }

        /// <summary>
        /// Its builder comes from vfque&lt;bool&gt;.vzgxn, so the caller receives a
        /// zqpvy&lt;bool&gt; rather than a plain yrpio.
        /// </summary>
        [zafll(typeof(dq))]
        private zqpvy<bool> Evaluate1Async()
        {
            dq stateMachine = default;
            stateMachine.ylzjk = vfque<bool>.vzgxn();
            stateMachine.pgswl = this;
            stateMachine.wnkpp = -1;
            stateMachine.ylzjk.halsw<dq>(ref stateMachine);
            return stateMachine.ylzjk.xruhf;
        }

        [zafll(typeof(dr))]
        private zqpvy<bool> Evaluate2Async()
        {
            dr stateMachine = default;
            stateMachine.dvpcp = vfque<bool>.vzgxn();
            stateMachine.nxgnk = this;
            stateMachine.wdlbo = -1;
            stateMachine.dvpcp.halsw<dr>(ref stateMachine);
            return stateMachine.dvpcp.xruhf;
        }

        /// <summary>
        /// The flag is stored in ds before the start; the result is a zqpvy&lt;bool&gt;, as for the
        /// other EvaluateNAsync entries.
        /// </summary>
        [zafll(typeof(ds))]
        private zqpvy<bool> Evaluate3Async(bool flag)
        {
            ds stateMachine = default;
            stateMachine.qxbpb = vfque<bool>.vzgxn();
            stateMachine.rcvmm = this;
            stateMachine.fmcal = flag;
            stateMachine.tipdk = -1;
            stateMachine.qxbpb.halsw<ds>(ref stateMachine);
            return stateMachine.qxbpb.xruhf;
        }

        [zafll(typeof(dt))]
        private zqpvy<bool> Evaluate4Async()
        {
            dt stateMachine = default;
            stateMachine.efhvd = vfque<bool>.vzgxn();
            stateMachine.utkie = this;
            stateMachine.yftqn = -1;
            stateMachine.efhvd.halsw<dt>(ref stateMachine);
            return stateMachine.efhvd.xruhf;
        }

        /// <summary>
        /// When check is omitted it defaults to false, the same default as in Operation09Async and
        /// Operation11Async.
        /// </summary>
        [zafll(typeof(du))]
        private yrpio Operation07Async(bool check = false)
        {
            du stateMachine = default;
            stateMachine.cdxud = ilrrb.plfrl();
            stateMachine.kvlkk = this;
            stateMachine.zkzlf = check;
            stateMachine.fagpq = -1;
            stateMachine.cdxud.rlxvx<du>(ref stateMachine);
            return stateMachine.cdxud.uyide;
        }

        /// <summary>
        /// force has no default, so every caller must pass a value.
        /// </summary>
        [zafll(typeof(dv))]
        private yrpio Operation08Async(bool force)
        {
            dv stateMachine = default;
            stateMachine.qouji = ilrrb.plfrl();
            stateMachine.fbinp = this;
            stateMachine.milfx = force;
            stateMachine.ezjai = -1;
            stateMachine.qouji.rlxvx<dv>(ref stateMachine);
            return stateMachine.qouji.uyide;
        }

        [zafll(typeof(dw))]
        private yrpio Operation09Async(bool check = false)
        {
            dw stateMachine = default;
            stateMachine.qqscr = ilrrb.plfrl();
            stateMachine.xopym = this;
            stateMachine.hlbek = check;
            stateMachine.qbpvk = -1;
            stateMachine.qqscr.rlxvx<dw>(ref stateMachine);
            return stateMachine.qqscr.uyide;
        }

        /// <summary>
        /// Its result is a zqpvy&lt;vvywg&gt;, the same type as controlChannel.
        /// </summary>
        [zafll(typeof(dx))]
        private zqpvy<vvywg> Operation10Async()
        {
            dx stateMachine = default;
            stateMachine.gijni = vfque<vvywg>.vzgxn();
            stateMachine.zylin = this;
            stateMachine.iqvrg = -1;
            stateMachine.gijni.halsw<dx>(ref stateMachine);
            return stateMachine.gijni.xruhf;
        }

        [zafll(typeof(dy))]
        private yrpio Operation11Async(bool check = false)
        {
            dy stateMachine = default;
            stateMachine.dgiaa = ilrrb.plfrl();
            stateMachine.azxnr = this;
            stateMachine.ciriy = check;
            stateMachine.tiwja = -1;
            stateMachine.dgiaa.rlxvx<dy>(ref stateMachine);
            return stateMachine.dgiaa.uyide;
        }

        private void CloseDataSocket(bool force = false)
        {
            // The field is copied to a local first, so the null check and the Close call act on
            // one and the same reference.
            Socket obj = dataSocket;
            if (obj == null)
                return;
            // Without force, the field is cleared before the close, so later calls find null and
            // return at once. With force, the field still refers to the closed socket.
            if (!force)
                dataSocket = null;
            // Any failure in Close is ignored, so closing the data socket never throws into the
            // caller.
            try
            {
                obj.Close();
            }
            catch
            {
                /* intentionally ignored */
            }
        }

        /// <summary>
        /// Both the path and the source full path are copied into dz before the start.
        /// </summary>
        [zafll(typeof(dz))]
        private yrpio Operation12Async(string path, string srcFullPath)
        {
            dz stateMachine = default;
            stateMachine.dqcdv = ilrrb.plfrl();
            stateMachine.wrnwx = this;
            stateMachine.mujcx = path;
            stateMachine.piwfb = srcFullPath;
            stateMachine.bdlfl = -1;
            stateMachine.dqcdv.rlxvx<dz>(ref stateMachine);
            return stateMachine.dqcdv.uyide;
        }

        /// <summary>
        /// Sends a reply that is already built, such as the instance returned by GetReplyBuffer.
        /// </summary>
        [zafll(typeof(ea))]
        private yrpio SendReplyBufferAsync(xoonf reply)
        {
            ea stateMachine = default;
            stateMachine.jhzsr = ilrrb.plfrl();
            stateMachine.feeym = this;
            stateMachine.opdeo = reply;
            stateMachine.ltdfl = -1;
            stateMachine.jhzsr.rlxvx<ea>(ref stateMachine);
            return stateMachine.jhzsr.uyide;
        }

        /// <summary>
        /// Each overload has a fixed number of arguments: one goes through kgqsw.clswl, two through
        /// ivxxz, three through bknir. All of them hand the resulting text to ReplyAsync.
        /// </summary>
        private yrpio ReplyFormatAsync(string format, object arg0)
        {
            return ReplyAsync(kgqsw.clswl(format, arg0));
        }

        private yrpio ReplyFormatAsync(string format, object arg0, object arg1)
        {
            return ReplyAsync(kgqsw.ivxxz(format, arg0, arg1));
        }

        private yrpio ReplyFormatAsync(string format, object arg0, object arg1, object arg2)
        {
            return ReplyAsync(kgqsw.bknir(format, arg0, arg1, arg2));
        }

        /// <summary>
        /// The message body is copied into eb. It returns a yrpio with no result, whereas
        /// TryReplyAsync gives the caller a bool.
        /// </summary>
        [zafll(typeof(eb))]
        private yrpio ReplyAsync(string msgBody)
        {
            eb stateMachine = default;
            stateMachine.iggzy = ilrrb.plfrl();
            stateMachine.lpxdd = this;
            stateMachine.yjydo = msgBody;
            stateMachine.qmuxh = -1;
            stateMachine.iggzy.rlxvx<eb>(ref stateMachine);
            return stateMachine.iggzy.uyide;
        }

        /// <summary>
        /// Builds the text the same way as the one-argument ReplyFormatAsync, but sends it through
        /// TryReplyAsync, so the caller gets a bool back.
        /// </summary>
        private zqpvy<bool> TryReplyFormatAsync(string format, object arg0)
        {
            return TryReplyAsync(kgqsw.clswl(format, arg0));
        }

        [zafll(typeof(ec))]
        private zqpvy<bool> TryReplyAsync(string msgBody)
        {
            ec stateMachine = default;
            stateMachine.zjnjh = vfque<bool>.vzgxn();
            stateMachine.kmgjs = this;
            stateMachine.sczgq = msgBody;
            stateMachine.wccmz = -1;
            stateMachine.zjnjh.halsw<ec>(ref stateMachine);
            return stateMachine.zjnjh.xruhf;
        }

        /// <summary>
        /// Takes no input and yields a zqpvy&lt;bool&gt;, started through halsw like the other
        /// typed entries.
        /// </summary>
        [zafll(typeof(ed))]
        private zqpvy<bool> Evaluate5Async()
        {
            ed stateMachine = default;
            stateMachine.jvkvw = vfque<bool>.vzgxn();
            stateMachine.zrygx = this;
            stateMachine.qxxww = -1;
            stateMachine.jvkvw.halsw<ed>(ref stateMachine);
            return stateMachine.jvkvw.xruhf;
        }

        private zqpvy<bool> ReplyTransferStartingAsync()
        {
            // The || stops at the first true test, so transferState.sjpol.dotwm is read only when
            // tslbe.sohxd(sjpol) is true. A non-null kyxbb there selects 125 (data connection
            // already open, in FTP terms); otherwise 150 announces that the connection is being
            // opened. Both replies name the transfer through tslbe.phexc(transferState.migsi).
            if (!tslbe.sohxd(transferState.sjpol) || transferState.sjpol.dotwm.kyxbb == null)
            {
                return TryReplyFormatAsync("150 Opening '{0}' data connection.", tslbe.phexc(transferState.migsi));
            }
            else
            {
                return TryReplyFormatAsync("125 Data connection already open; starting '{0}' transfer.", tslbe.phexc(transferState.migsi));
            }
        }

        /// <summary>
        /// The zrbod options are copied into ee. Its result is the Socket to use for the data
        /// connection.
        /// </summary>
        [zafll(typeof(ee))]
        private zqpvy<Socket> OpenDataSocketAsync(zrbod options)
        {
            ee stateMachine = default;
            stateMachine.kntby = vfque<Socket>.vzgxn();
            stateMachine.insid = this;
            stateMachine.lnrli = options;
            stateMachine.fgcfv = -1;
            stateMachine.kntby.halsw<ee>(ref stateMachine);
            return stateMachine.kntby.xruhf;
        }

        private static object CloseCompletedSocket(zqpvy<Socket> task)
        {
            // Only a finished zqpvy<Socket> is handled: its dotwm socket is closed and any error
            // ignored. An unfinished one is left untouched.
            if (((yrpio)task).IsCompleted)
            {
                try
                {
                    task.dotwm.Close();
                }
                catch
                {
                    /* intentionally ignored */
                }
            }
            // Returns null in every case; the object return type carries no value.
            return null;
        }

        /// <summary>
        /// The IPEndPoint to reach and the zrbod options are copied into ef. Its result is a
        /// Socket, the same type OpenDataSocketAsync yields.
        /// </summary>
        [zafll(typeof(ef))]
        private zqpvy<Socket> ConnectDataSocketAsync(IPEndPoint address, zrbod options)
        {
            ef stateMachine = default;
            stateMachine.xczrs = vfque<Socket>.vzgxn();
            stateMachine.xiaga = this;
            stateMachine.qhzks = address;
            stateMachine.dhjqb = options;
            stateMachine.gpcwy = -1;
            stateMachine.xczrs.halsw<ef>(ref stateMachine);
            return stateMachine.xczrs.xruhf;
        }
    }
}
