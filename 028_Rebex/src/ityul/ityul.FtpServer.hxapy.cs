/*
 * Adapts a Rebex server, module and session for one user to the uvssn contract. The constructor
 * casts the server to FileServer. When the cast succeeds, encoding and log writer come from it;
 * otherwise UTF-8 is used and the log writer stays null, which makes every logging member do
 * nothing. Settings properties read straight from server.Settings. Shell commands are raised
 * through the server and wrapped into an eqdjt action, and errors are forwarded to server.seyyz
 * with the module type. Each instance gets a process-wide number from plrkz.
 */
#pragma warning disable CS1591, CS0419
using System;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Ftp;
namespace ityul
{
    internal class hxapy : uvssn
    {
        private readonly string userName;
        private readonly string userGroup;
        private readonly Rebex.Net.Servers.FileServer server;
        private readonly Rebex.Net.Servers.Core.ServerModule module;
        private readonly Rebex.Net.Servers.Core.ServerModuleHost moduleHost;
        private readonly Rebex.Net.Servers.ServerSession session;
        private readonly Rebex.Net.Servers.FileServerUser fileServerUser;
        private readonly System.Text.Encoding encoding;
        private readonly int instanceId;
        private readonly Rebex.ILogWriter logWriter;
        /// <summary>
        /// Shared by all instances and changed only through Interlocked in plrkz.
        /// </summary>
        private static int instanceCounter;
        public int fplzl
        {
            get
            {
                return this.instanceId;
            }
        }

        public hxapy(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.Core.ServerModule module, Rebex.Net.Servers.Core.ServerModuleHost moduleHost, Rebex.Net.Servers.ServerSession session, Rebex.Net.Servers.ServerUser user)
        {
            this.instanceId = ityul.hxapy.plrkz();
            // The as cast yields null for any other server type; the null checks in eyrkg, ylijq
            // and ryqlb rely on this.
            this.server = server as Rebex.Net.Servers.FileServer;
            this.module = module;
            this.moduleHost = moduleHost;
            this.session = session;
            this.fileServerUser = Rebex.Net.Servers.FileServerUser.dsszg(user);
            this.userName = user.Name;
            this.userGroup = user.Group;
            if (this.server != null)
            {
                this.encoding = this.server.hdtdd(module);
                this.logWriter = this.server.LogWriter;
            }
            else
            {
                this.encoding = System.Text.Encoding.UTF8;
            }
        }

        /// <summary>
        /// Interlocked.Increment gives each concurrent caller a distinct value. The first value is
        /// 1, and after int.MaxValue the counter wraps to int.MinValue.
        /// </summary>
        public static int plrkz()
        {
            return System.Threading.Interlocked.Increment(ref ityul.hxapy.instanceCounter);
        }

        /// <summary>
        /// Only string settings are looked up. For any other T, when there is no FileServer, or
        /// when yxaun returns null, defaultValue is returned. Example: eyrkg&lt;int&gt;(key, 5)
        /// always returns 5.
        /// </summary>
        T uvssn.eyrkg<T>(evhjm key, T defaultValue)
        {
            T result = defaultValue;
            if (this.server != null && typeof(T) == typeof(string))
            {
                string value = this.server.yxaun(key);
                if (value != null)
                {
                    result = (T)(object)value;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null without a FileServer; otherwise ccftl on the user wrapper builds the result
        /// from the server, the session and this context.
        /// </summary>
        ityul.kiwjg uvssn.ylijq()
        {
            if (this.server == null)
            {
                return null;
            }

            return this.fileServerUser.ccftl(this.server, this.session, this);
        }

        string uvssn.axonr()
        {
            return this.fileServerUser.gwqzn();
        }

        string uvssn.kjpie
        {
            get
            {
                return this.userName;
            }
        }

        string uvssn.lgyrb
        {
            get
            {
                return this.userGroup;
            }
        }

        object uvssn.ctusg
        {
            get
            {
                return this.fileServerUser.muvyj();
            }
        }

        int uvssn.fcnst
        {
            get
            {
                return this.server.Settings.SftpMaxVersion;
            }
        }

        int uvssn.ygdnb
        {
            get
            {
                return this.server.Settings.SftpMaxSendQueueLength;
            }
        }

        int uvssn.mkejc
        {
            get
            {
                return this.server.Settings.jsscc;
            }
        }

        bool uvssn.nzjeq
        {
            get
            {
                return this.server.Settings.AcceptWindowsPaths;
            }
        }

        int uvssn.yigaw
        {
            get
            {
                return this.server.Settings.qdpei;
            }
        }

        int uvssn.ydeyv
        {
            get
            {
                return this.server.Settings.spctc;
            }
        }

        int uvssn.bptpf
        {
            get
            {
                return this.server.Settings.teuls;
            }
        }

        Rebex.LogLevel uvssn.heiuj
        {
            get
            {
                return this.server.Settings.jbjot;
            }
        }

        /// <summary>
        /// The out values are set first, so every return path leaves them defined. Returns false
        /// when there is no FileServer or when raekg returns false. If a handler supplied an
        /// Action, it is wrapped with the user, channel, command and the handler's possibly changed
        /// arguments, and true is returned; otherwise the result is args.rcqrt, with the exit code
        /// taken from args.ExitCode.
        /// </summary>
        bool uvssn.ryqlb(zlfyl channel, gyaje console, string command, jtcjp arguments, out int exitCode, out pzppf action)
        {
            exitCode = 0;
            action = null;
            if (this.server == null)
            {
                return false;
            }

            Rebex.Net.Servers.ServerUser user = this.fileServerUser.muvyj();
            Rebex.Net.Servers.ShellCommandEventArgs args = new Rebex.Net.Servers.ShellCommandEventArgs(user, command, arguments, this.session, console, channel.qlnup);
            if (!this.server.raekg(this.session, args))
            {
                return false;
            }

            exitCode = args.ExitCode;
            if (args.Action != null)
            {
                action = new ityul.eqdjt(user, channel, command, args.Arguments, args.Action);
                return true;
            }

            return args.rcqrt;
        }

        System.Text.Encoding uvssn.qrelz()
        {
            return this.encoding;
        }

        /// <summary>
        /// The error is reported against this session and the module's type.
        /// </summary>
        void uvssn.updso(guldy source, System.Exception error)
        {
            this.server.seyyz(this.session, this.module.GetType(), error);
        }

        /// <summary>
        /// A message is written when its level is at or above the writer's Level; with no writer,
        /// nothing is written.
        /// </summary>
        bool uvssn.aqxet(Rebex.LogLevel level)
        {
            return this.logWriter != null && this.logWriter.Level <= level;
        }

        /// <summary>
        /// Each overload checks the level before formatting, so kgqsw does no work for filtered-out
        /// messages. Every entry is tagged with the module type, the session id and the module
        /// name.
        /// </summary>
        void uvssn.ypshl(Rebex.LogLevel level, string message)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, message);
            }
        }

        void uvssn.mlwiy(Rebex.LogLevel level, string format, object arg0)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, kgqsw.clswl(format, arg0));
            }
        }

        void uvssn.jlofv(Rebex.LogLevel level, string format, object arg0, object arg1)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, kgqsw.ivxxz(format, arg0, arg1));
            }
        }

        void uvssn.fwtji(Rebex.LogLevel level, string format, object arg0, object arg1, object arg2)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, kgqsw.bknir(format, arg0, arg1, arg2));
            }
        }

        void uvssn.ailho(Rebex.LogLevel level, string format, params object[] args)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, kgqsw.nchgf(format, args));
            }
        }
    }
}
#pragma warning restore
