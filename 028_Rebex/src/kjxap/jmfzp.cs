/*
 * Supplies per-session services to a module: an id, settings, encoding, logging, a file system,
 * shell command handling and error reporting. Most of these are read from the server cast to
 * FileServer. When the server is not a FileServer, fileServer is null. The encoding then falls
 * back to UTF-8 and logging stays off because logWriter is null. In that case qucus returns null,
 * ljuel returns false and zcqtk returns its default.
 */
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using System;
using System.Text;
using System.Threading;

namespace kjxap
{
    internal class jmfzp : qihiv
    {
        private readonly string userName;

        private readonly Rebex.Net.Servers.FileServer fileServer;

        private readonly ServerModule module;

        private readonly ServerModuleHost moduleHost;

        private readonly ServerSession session;

        private readonly FileServerUser user;

        private readonly Encoding encoding;

        private readonly int id;

        private readonly ILogWriter logWriter;

        /// <summary>
        /// Shared by all instances; gthba increments it atomically, so ids start at 1 and no two
        /// calls get the same value.
        /// </summary>
        private static int lastId;

        public int tutpa
        {
            get
            {
                return this.id;
            }
        }

        public jmfzp(Rebex.Net.Servers.Core.Server server, ServerModule module, ServerModuleHost moduleHost, ServerSession session, ServerUser user)
        {
            this.id = jmfzp.gthba();
            this.fileServer = (server as Rebex.Net.Servers.FileServer);
            this.module = module;
            this.moduleHost = moduleHost;
            this.session = session;
            this.user = FileServerUser.aqgdo(user);
            this.userName = user.Name;
            Encoding encoding;
            if (this.fileServer != null)
            {
                encoding = this.fileServer.mgqud(module);
                this.logWriter = this.fileServer.LogWriter;
            }
            else
            {
                encoding = Encoding.UTF8;
            }
            this.encoding = encoding;
        }

        public static int gthba()
        {
            return Interlocked.Increment(ref jmfzp.lastId);
        }

        /// <summary>
        /// Only string settings are looked up; for any other T, or when swznt returns null,
        /// defaultValue comes back unchanged. The cast goes through object because T is generic.
        /// </summary>
        T qihiv.zcqtk<T>(cykjn key, T defaultValue)
        {
            T result = defaultValue;
            if (this.fileServer != null && typeof(T) == typeof(string))
            {
                string text = this.fileServer.swznt(key);
                if (text != null)
                {
                    T t = (T)((object)text);
                    result = t;
                }
            }
            return result;
        }

        ibyzc qihiv.qucus()
        {
            if (this.fileServer == null)
            {
                return null;
            }
            // The file system is built on each call by the user's ufdjf, with this object passed
            // in as its host.
            return this.user.ufdjf(this.fileServer, this.session, this);
        }

        string qihiv.rkhfd()
        {
            return this.user.bgzqy();
        }

        string qihiv.agvtj
        {
            get
            {
                return this.userName;
            }
        }

        object qihiv.xbnau
        {
            get
            {
                return this.user.hrdzm();
            }
        }

        int qihiv.vjbjj
        {
            get
            {
                return this.fileServer.Settings.SftpMaxVersion;
            }
        }

        int qihiv.wwdbg
        {
            get
            {
                return this.fileServer.Settings.SftpMaxSendQueueLength;
            }
        }

        int qihiv.wlngh
        {
            get
            {
                return this.fileServer.Settings.nkwrw;
            }
        }

        bool qihiv.orbns
        {
            get
            {
                return this.fileServer.Settings.AcceptWindowsPaths;
            }
        }

        int qihiv.nrnxl
        {
            get
            {
                return this.fileServer.Settings.qupup;
            }
        }

        int qihiv.uavqv
        {
            get
            {
                return this.fileServer.Settings.acrey;
            }
        }

        int qihiv.ufcux
        {
            get
            {
                return this.fileServer.Settings.tyqat;
            }
        }

        LogLevel qihiv.vdjjv
        {
            get
            {
                return this.fileServer.Settings.tgljj;
            }
        }

        /// <summary>
        /// Raises the server's shell command event. Returns false if there is no FileServer or
        /// gfltm declines; otherwise exitCode comes from the event args. A handler-supplied Action
        /// is wrapped in an azyun, returned as the out action, and makes the result true. Without
        /// an Action, the result is the args' jigfb.
        /// </summary>
        bool qihiv.ljuel(kjztu channel, ffrxh shell, string command, rebpx arguments, out int exitCode, out bykpi action)
        {
            exitCode = 0;
            action = null;
            if (this.fileServer == null)
            {
                return false;
            }
            ShellCommandEventArgs shellCommandEventArgs = new ShellCommandEventArgs(this.user.hrdzm(), command, arguments, this.session, shell, channel.rtocu);
            if (!this.fileServer.gfltm(this.session, shellCommandEventArgs))
            {
                return false;
            }
            exitCode = shellCommandEventArgs.ExitCode;
            if (shellCommandEventArgs.Action != null)
            {
                action = new azyun(channel, command, shellCommandEventArgs.Arguments, shellCommandEventArgs.Action);
                return true;
            }
            return shellCommandEventArgs.jigfb;
        }

        Encoding qihiv.toklt()
        {
            return this.encoding;
        }

        /// <summary>
        /// The channel is not used; the error is reported against the session and this module's
        /// type.
        /// </summary>
        void qihiv.pkhse(chzmq channel, Exception error)
        {
            this.fileServer.pyxku(this.session, this.module.GetType(), error);
        }

        /// <summary>
        /// Formats the message only when a writer exists and its level is at or below the message's
        /// level. For example, a writer at 20 drops a level-10 message without formatting it.
        /// </summary>
        void qihiv.kqmyl(LogLevel level, string format, params object[] args)
        {
            if (this.logWriter != null && this.logWriter.Level <= level)
            {
                this.logWriter.Write(level, this.module.GetType(), this.session.Id, this.module.Name, zplxq.zhhsp(format, args));
            }
        }
    }
}
