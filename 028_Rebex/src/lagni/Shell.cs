/*
 * Runs the server side of an SSH shell or exec session. Shell binds to a channel and gives the
 * process it runs stdin, stdout and stderr streams, an environment dictionary, a working
 * directory, a file system and an optional terminal; when the channel closes it reports that
 * process's exit code. The expected order is: construction, optional terminal settings through
 * wpgnh, pquoo to attach the channel and create the process, qryyi to start the background
 * processing loop, then bufwu to stop and nzfsq to dispose. The processing loop and the stop path
 * share exitCode, processingTask and the two cancellation sources, and syncRoot guards lazy
 * creation of the output streams. Commands run through iledr or synlz are tracked in
 * runningProcess so that stopping can interrupt them.
 */
namespace lagni
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Rebex;
    using Rebex.IO;
    using Rebex.Net;
    using Rebex.Net.Servers;

    /// <summary>
    /// Represents a shell (both <c>shell</c> and <c>exec</c> subsystems).
    /// </summary>
    internal class Shell : mduap, hbqvb
    {
        /// <summary>
        /// Adapts the library's ILogWriter to the session context, so log output from the base
        /// class ends up in the same log as the shell's own messages.
        /// </summary>
        private sealed class LogWriter : ILogWriter
        {
            private readonly ezbjy context;
            private LogLevel level;

            /// <summary>
            /// Wraps the writer in a zdxhe tagged with typeof(Shell) and id 0, which the private
            /// constructor passes to the base class. A null context fails here rather than at the
            /// first log call.
            /// </summary>
            public static zdxhe Create(ezbjy context)
            {
                if (context == null)
                {
                    throw new ArgumentNullException(nameof(context));
                }
                return new zdxhe(typeof(Shell), 0, new LogWriter(context));
            }

            private LogWriter(ezbjy context)
            {
                this.context = context;
                // Starts at Verbose, the most detailed level, so nothing is filtered by this
                // writer's own setting.
                Level = LogLevel.Verbose;
            }

            public LogLevel Level
            {
                get { return level; }
                set { level = value; }
            }

            /// <summary>
            /// objectType, objectId and area are dropped. The message is passed as an argument to
            /// "{0}" rather than used as the format, so braces inside it are not treated as format
            /// items.
            /// </summary>
            void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message)
            {
                context.mevgn(level, "{0}", message);
            }

            /// <summary>
            /// Only the message text is logged, with a fixed suffix; the buffer, offset and length
            /// are never read, so payload bytes do not reach the log.
            /// </summary>
            void ILogWriter.Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
            {
                context.mevgn(level, "{0} [data not logged]", message);
            }
        }

        // we should stop waiting for response in less than 60 seconds (e.g. net use on Windows
        // is sending EOF to shell immediately after 'exit' so we may lose the response from 'exit').
        private const int StopSshChannelSubsystemExitReadTimeout = 1000;

        private const string sIOutgoingChannelIsNotSet =
            "IOutgoingChannel is not set. Call InitializeAsync first.";

        private const string sEInvalidLifecycleShellStopRequested =
            "Invalid lifecycle. Shell stop requested.";

        private const string sEInvalidLifecycleShellAlreadyInitialized =
            "Invalid lifecycle. Shell already initialized.";

        /// <summary>
        /// Guards lazy creation of stdout and stderr, and the snapshot of all three streams taken
        /// while stopping.
        /// </summary>
        private readonly object syncRoot;
        private readonly string hostname;
        private readonly ezbjy context;
        private readonly ShellType shellType;
        private readonly SshChannelReadStream stdin;
        private SshChannelWriteStream stdout;
        private SshChannelWriteStream stderr;
        private pgqgw terminal;
        private Task<int?> processingTask;
        /// <summary>
        /// The main process of the subsystem, either passed to the constructor or created in pquoo;
        /// the processing loop waits on it.
        /// </summary>
        private lkhad process;
        /// <summary>
        /// The command currently executed through iledr or synlz, set for the duration of that call
        /// and cleared in its finally block; bufwu stops it first when the channel shuts down.
        /// </summary>
        private lkhad runningProcess;
        private string terminalType;
        private int terminalColumns;
        private int terminalRows;
        private readonly kkpmh fileSystem;
        private string directory;
        private readonly ConcurrentDictionary<string, string> environment;
        private readonly CancellationTokenSource processingCancellation;
        private readonly CancellationTokenSource streamCancellation;
        /// <summary>
        /// Written only by the processing loop; it stays null when the loop was canceled, failed or
        /// never ran. It is passed to clhyc when the channel is closed.
        /// </summary>
        private int? exitCode;
        /// <summary>
        /// One instance is shared by stdout and stderr, so both write streams use the same
        /// writeSync object.
        /// </summary>
        private readonly smszp writeSync;
        private qcfml channel;

        /// <summary>
        /// Creates the stdin read stream in Buffered mode. When a process is supplied, pquoo keeps
        /// it instead of creating an hhmoh for the command.
        /// </summary>
        public Shell(ezbjy context, ShellType shellType, string hostname, lkhad process = null)
            : this(context, shellType, hostname, new SshChannelReadStream(131072, null, ohzrg.Buffered), process)
        {
        }

        /// <summary>
        /// The same stdin stream is handed to the base class and kept here, and the base receives a
        /// log writer bound to this context.
        /// </summary>
        private Shell(ezbjy context, ShellType shellType, string hostname, SshChannelReadStream stdin = null, lkhad process = null) : base(stdin, LogWriter.Create(context))
        {
            syncRoot = new object();
            this.stdin = stdin;
            stdin.SetOwner(this);

            environment = new ConcurrentDictionary<string, string>();
            this.context = context;
            this.hostname = hostname;
            this.shellType = shellType;
            // Falls back to an eyxbk instance when the context supplies no file system.
            fileSystem = context.lkmgx() ?? new eyxbk();
            directory = context.oftko();
            // HOME is recorded before the existence check below, so it keeps the configured home
            // even when the working directory is switched to root.
            environment["HOME"] = directory;
            {
                // switch to / (root) if home directory does not exist
                var directoryInfo = fileSystem.sbhrh(directory);
                // A missing item, or one that is not a directory, sends the shell to "/". For
                // example, with a home of "/home/u" that does not exist, HOME stays "/home/u"
                // while directory and PWD become "/". When the home is already "/", nothing
                // changes.
                if (null == directoryInfo || ItemType.Directory != directoryInfo.ywgga)
                {
                    if ("/" != directory)
                    {
                        fileSystem.sbhrh("/");
                        directory = "/";
                    }
                }
            }
            environment["USER"] = this.context.bfvwm;
            // Each of these reads a configured value through oxnsx and falls back to the given
            // literal when none is configured.
            environment["SHELL"] = this.context.oxnsx<string>(axcci.uxcdf, "bash");
            environment["HOSTNAME"] = this.context.oxnsx<string>(axcci.unlwz, "localhost");
            environment["PWD"] = directory;
            environment["OSTYPE"] = this.context.oxnsx<string>(axcci.omnuq, "Rebex Virtual Shell");
            environment["OSVERSION"] = this.context.oxnsx<string>(axcci.fxuoz, "1.0");

            processingCancellation = new CancellationTokenSource();
            streamCancellation = new CancellationTokenSource();

            // A shared, already completed task with a null result, so bufwu's IsCompleted check
            // skips waiting when qryyi never started the loop.
            processingTask = CompletedProcessingTask;
            writeSync = new smszp();
            writeSync.zijzf();

            this.process = process;
        }

        public override string gdajx
        {
            get { return "shell"; }
        }

        public override Type vpbyj
        {
            get { return GetType(); }
        }

        public qcfml ngigt
        {
            get { return channel; }
        }

        /// <summary>
        /// Does nothing before pquoo has attached a channel. The field is copied to a local so that
        /// the null check and the call use the same reference.
        /// </summary>
        protected override async Task qddur()
        {
            qcfml currentChannel = channel;
            if (null != currentChannel)
            {
                await currentChannel.pnxlb().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Can run before pquoo; in that case terminal is still null, ApplyTerminalSettings does
        /// nothing, and pquoo applies the stored values when it creates the terminal.
        /// </summary>
        protected override void wpgnh(string terminalType, int columns, int rows)
        {
            this.terminalType = terminalType;
            terminalColumns = columns;
            terminalRows = rows;
            ApplyTerminalSettings();
        }

        private void ApplyTerminalSettings()
        {
            // A local copy keeps the null check and the calls on the same object even if the field
            // changes concurrently. TERM, COLUMNS and ROWS are only set in the environment once a
            // terminal exists.
            var terminal_local = terminal;
            if (null != terminal_local)
            {
                terminal_local.mnbev(terminalType, terminalColumns, terminalRows);
                environment["TERM"] = terminalType;
                environment["COLUMNS"] = terminalColumns.ToString();
                environment["ROWS"] = terminalRows.ToString();
            }
        }

        /// <summary>
        /// Must be called once: a second call throws because channel is already set. A null command
        /// starts the interactive shell; otherwise the command is run through the exec subsystem.
        /// </summary>
        protected override Task pquoo(qcfml channel, string command)
        {
            if (null != this.channel)
            {
                throw new InvalidOperationException(sEInvalidLifecycleShellAlreadyInitialized);
            }
            this.channel = channel;

            environment["SSH_CLIENT"] = channel.fwkkp;

            if (null == process)
            {
                if (null == command)
                {
                    context.xryyl(LogLevel.Debug, "Starting 'shell' subsystem.");
                }
                else
                {
                    context.mevgn(LogLevel.Debug, "Starting 'exec' subsystem for: {0}.", command);
                }
                process = new hhmoh(this, context, command);
            }

            // A terminal is created only if terminal settings arrived through wpgnh before this
            // call.
            if (null != terminalType)
            {
                terminal = new pgqgw(this);
                ApplyTerminalSettings();
            }

            return gqifz.nazqk;
        }

        /// <summary>
        /// Requires pquoo to have set the channel and no stop to have been requested; otherwise it
        /// throws. It replaces the completed placeholder in processingTask with the running loop.
        /// </summary>
        protected override Task qryyi()
        {
            if (null == channel)
            {
                throw new InvalidOperationException(sIOutgoingChannelIsNotSet);
            }

            if (base.oiveu.kkhin)
            {
                throw new InvalidOperationException(sEInvalidLifecycleShellStopRequested);
            }

            // create a task that processes incoming requests until EOF is sent
            processingTask = gqifz.lsdda<int?>(StartProcessingLoop);

            return gqifz.nazqk;
        }

        bool hbqvb.cqjyh
        {
            get { return base.oiveu.kkhin; }
        }

        /// <summary>
        /// Returns the stdin stream created in the constructor, but throws once a stop has been
        /// requested.
        /// </summary>
        Stream hbqvb.uudez()
        {
            if (base.oiveu.kkhin)
            {
                throw new InvalidOperationException(sEInvalidLifecycleShellStopRequested);
            }
            return stdin;
        }

        /// <summary>
        /// Double-checked lazy creation: the outer check avoids the lock on later calls, and the
        /// inner check stops two threads from each creating a stream. stdout and stderr differ only
        /// in the last constructor argument.
        /// </summary>
        Stream hbqvb.cgzkg()
        {
            if (null == stdout)
            {
                lock (syncRoot)
                {
                    if (null == channel)
                    {
                        throw new InvalidOperationException(sIOutgoingChannelIsNotSet);
                    }

                    if (base.oiveu.kkhin)
                    {
                        throw new InvalidOperationException(sEInvalidLifecycleShellStopRequested);
                    }

                    if (null == stdout)
                    {
                        stdout = new SshChannelWriteStream(channel, this, writeSync, ohzrg.Normal, -1);
                    }
                }
            }
            return stdout;
        }

        Stream hbqvb.qauok()
        {
            if (null == stderr)
            {
                lock (syncRoot)
                {
                    if (null == channel)
                    {
                        throw new InvalidOperationException(sIOutgoingChannelIsNotSet);
                    }

                    if (base.oiveu.kkhin)
                    {
                        throw new InvalidOperationException(sEInvalidLifecycleShellStopRequested);
                    }

                    if (null == stderr)
                    {
                        stderr = new SshChannelWriteStream(channel, this, writeSync, ohzrg.Normal, 2);
                    }
                }
            }
            return stderr;
        }

        /// <summary>
        /// Stops in a fixed order: interrupt the running command, then stop the main process and
        /// wait for the loop, then stop the command, cancel and stop all streams, and finally close
        /// the channel with the exit code. Each step catches its own errors, so a failure in one
        /// step does not skip the later ones.
        /// </summary>
        protected override async Task bufwu(mduap.tdozx reason)
        {
            lkhad currentProcess = process;
            lkhad activeProcess = runningProcess;
            if (null != activeProcess)
            {
                try
                {
                    activeProcess.pczkd();
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                    context.exbck(channel, error);
                }
            }

            // Skipped for EofByHostDesired, the reason the processing loop itself passes once its
            // process has ended, so there is nothing left to stop or wait for.
            if (mduap.tdozx.EofByHostDesired != reason && null != currentProcess)
            {
                try
                {
                    process.pczkd();
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                    context.exbck(channel, error);
                }

                // process state was not terminated by 'exit', lets
                // shut the shell down and wait a moment for the processing to finish
                if (!processingTask.IsCompleted)
                {
                    try
                    {
                        process.owugt();
                        await cyzwn.skjbv<int?>(processingTask, TimeSpan.FromMilliseconds(StopSshChannelSubsystemExitReadTimeout)).ConfigureAwait(false);
                    }
                    catch (TimeoutException error)
                    {
                        context.exbck(channel, error);
                    }
                    catch (Exception error)
                    {
                        context.mevgn(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                        context.exbck(channel, error);
                    }

                    try
                    {
                        processingCancellation.Cancel();
                        await processingTask.ConfigureAwait(false);
                    }
                    catch (Exception error)
                    {
                        context.mevgn(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                        context.exbck(channel, error);
                    }
                }
            }

            // terminate subsystem
            if (null != activeProcess)
            {
                try
                {
                    activeProcess.owugt();
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "Shell.DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                }
            }

            // terminate all streams
            streamCancellation.Cancel();
            SshChannelReadStream readStream;
            SshChannelWriteStream sshChannelWriteStream;
            SshChannelWriteStream sshChannelWriteStream2;
            // The snapshot is taken under the lock, so a stream being created concurrently in
            // cgzkg or qauok is either fully visible here or not yet created.
            lock (syncRoot)
            {
                readStream = stdin;
                sshChannelWriteStream = stdout;
                sshChannelWriteStream2 = stderr;
            }
            if (null != readStream)
            {
                try
                {
                    await readStream.StopIoAsync().ConfigureAwait(false);
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                }
            }
            if (null != sshChannelWriteStream)
            {
                try
                {
                    await sshChannelWriteStream.StopIoAsync().ConfigureAwait(false);
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                }
            }
            if (null != sshChannelWriteStream2)
            {
                try
                {
                    await sshChannelWriteStream2.StopIoAsync().ConfigureAwait(false);
                }
                catch (Exception error)
                {
                    context.mevgn(LogLevel.Error, "DoStopSshChannelSubsystemCore encountered an error: {0}", error);
                }
            }
            qcfml currentChannel = channel;
            try
            {
                if (null != currentChannel)
                {
                    var num = exitCode;
                    // exitCode is null when the loop produced no result; clhyc receives that null
                    // value unchanged.
                    await currentChannel.clhyc(num).ConfigureAwait(false);
                }
            }
            catch (Exception error)
            {
                SshException failure = error as SshException;
                // An SshException whose amebv flag is set is ignored silently; every other error
                // is logged.
                if (null == failure || !failure.amebv)
                {
                    context.mevgn(LogLevel.Error, "Error while closing SSH channel: {0}", error);
                }
            }
        }

        /// <summary>
        /// Runs the base cleanup first. The token sources and streams are disposed afterwards,
        /// because the stop path above still uses them. Only streams implementing blkgs are
        /// disposed here.
        /// </summary>
        protected override async Task nzfsq()
        {
            await base.nzfsq().ConfigureAwait(false);
            // dispose of our own resources only when SSH channel is completely closed
            processingCancellation.Dispose();
            streamCancellation.Dispose();

            var disposable01 = stdin as blkgs;
            if (null != disposable01)
            {
                await disposable01.DisposeAsync().ConfigureAwait(false);
            }
            var disposable02 = stdout as blkgs;
            if (null != disposable02)
            {
                await disposable02.DisposeAsync().ConfigureAwait(false);
            }
            var disposable03 = stderr as blkgs;
            if (null != disposable03)
            {
                await disposable03.DisposeAsync().ConfigureAwait(false);
            }
        }

        string hbqvb.zufvh
        {
            get { return hostname; }
        }

        string hbqvb.aenuo
        {
            get { return context.bfvwm; }
        }

        Encoding hbqvb.ketow
        {
            get { return context.pzwdn(); }
        }

        /// <summary>
        /// The setter keeps PWD in step with the working directory, so commands that change
        /// directory are reflected in the environment.
        /// </summary>
        string hbqvb.qfhhd
        {
            get { return directory; }
            set
            {
                directory = value;
                environment["PWD"] = value;
            }
        }

        kkpmh hbqvb.tlvxj
        {
            get { return fileSystem; }
        }

        IDictionary<string, string> hbqvb.zrgcr
        {
            get { return environment; }
        }

        pgqgw hbqvb.mdoak
        {
            get { return terminal; }
        }

        /// <summary>
        /// True when terminal settings were received, regardless of whether the terminal object has
        /// been created yet.
        /// </summary>
        bool hbqvb.btwxw
        {
            get { return null != terminalType; }
        }

        /// <summary>
        /// For Scp every command counts as handled by the subsystem. Otherwise only the exact,
        /// case-sensitive string "exit" returns true; for example "Exit" or "exit " returns false.
        /// </summary>
        bool hbqvb.dvxnf(string command)
        {
            if (ShellType.Scp == shellType)
            {
                // processing of commands is done by the subsystem
                return true;
            }
            if ("exit" == command)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Synchronous variant of synlz. It records the command in runningProcess, calls uhlha on
        /// it, blocks through ltlue.urcox until wmaab completes or streamCancellation fires, then
        /// reads the result with byiwv. Errors are logged and rethrown, and runningProcess is
        /// cleared on every path.
        /// </summary>
        int hbqvb.iledr(lkhad command)
        {
            // ssh client can request soft termination by sending an 'exit' request at anytime.
            // 'exit' is interpreted as host's stdin EOF. If we block now, host would
            // have to wait for timeout or stop. By cancelling stdout/stderr's reading streams
            // we can bring the machinery back to life right away.
            try
            {
                CancellationTokenSource lclSTS = streamCancellation;
                runningProcess = command;

                command.uhlha();
                ltlue.urcox(cyzwn.ihdji<int>(command.wmaab, lclSTS.Token));
                return ltlue.byiwv<int>(command.wmaab);
            }
            catch (Exception error)
            {
                context.mevgn(LogLevel.Error, "Shell.Execute encountered an error: {0}", error);
                throw;
            }
            finally
            {
                runningProcess = null;
            }
        }

        void hbqvb.bllgf(Exception error)
        {
            context.exbck(channel, error);
        }

        void hbqvb.vsdyo(LogLevel level, string message)
        {
            context.xryyl(level, message);
        }

        /// <summary>
        /// Static and shared by all instances; it serves only as the initial value of
        /// processingTask.
        /// </summary>
        private static readonly Task<int?> CompletedProcessingTask = gqifz.vyptj<int?>(null);
        private Task<int?> StartProcessingLoop()
        {
            return RunProcessingLoopAsync(processingCancellation.Token);
        }

        /// <summary>
        /// Awaits fvjrf first, then runs the main process with qawgo and waits for its wmaab
        /// result, both under processingCancellation. Cancellation leaves the result null with only
        /// a debug log; other errors are logged and reported to the context.
        /// </summary>
        private async Task<int?> RunProcessingLoopAsync(CancellationToken cancellationToken)
        {
            context.xryyl(LogLevel.Debug, "Shell.RunProcessingLoopAsync started.");
            int? result = null;
            try
            {
                await fvjrf.ConfigureAwait(false);
                await cyzwn.eeyga(process.qawgo(cancellationToken), cancellationToken).ConfigureAwait(false);
                result = await cyzwn.ihdji<int>(process.wmaab, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                context.xryyl(LogLevel.Debug, "Shell.RunProcessingLoopAsync canceled.");
            }
            catch (Exception error)
            {
                context.mevgn(LogLevel.Error, "Shell.RunProcessingLoopAsync failed with error: {0}", error);
                context.exbck(channel, error);
            }
            finally
            {
                // In the finally block, so the exit code (or null) is stored before the stop below
                // reads it when closing the channel.
                exitCode = result;
            }

            try
            {
                // The reason EofByHostDesired makes bufwu skip stopping the main process and
                // waiting on this task. Errors here are logged and reported but do not change the
                // returned result.
                await hdwmr(mduap.tdozx.EofByHostDesired).ConfigureAwait(false);
                context.xryyl(LogLevel.Debug, "Shell.RunProcessingLoopAsync finished.");
            }
            catch (Exception error)
            {
                context.mevgn(LogLevel.Debug, "Shell.RunProcessingLoopAsync failed when calling Stop: {0}", error);
                context.exbck(channel, error);
            }

            return result;
        }

        /// <summary>
        /// Asynchronous variant of iledr. It throws at once if either the caller's token or
        /// streamCancellation is already canceled. A linked source is created only when the
        /// caller's token can actually be canceled; otherwise streamCancellation is used directly,
        /// avoiding an extra allocation.
        /// </summary>
        async Task<int> hbqvb.synlz(lkhad command, CancellationToken cancellationToken)
        {
            // ssh client can request soft termination by sending an 'exit' request at anytime.
            // 'exit' is interpreted as host's stdin EOF. If we block now, host would
            // have to wait for timeout or stop. By cancelling stdout/stderr's reading streams
            // we can bring the machinery back to life right away.
            CancellationTokenSource streamSource;
            cancellationToken.ThrowIfCancellationRequested();
            streamSource = streamCancellation;
            streamSource.Token.ThrowIfCancellationRequested();

            CancellationTokenSource l6AA3;
            if (cancellationToken.CanBeCanceled)
            {
                l6AA3 = CancellationTokenSource.CreateLinkedTokenSource(streamSource.Token, cancellationToken);
            }
            else
            {
                l6AA3 = streamSource;
            }

            try
            {
                runningProcess = command;

                // Both the run and the wait for the result use the combined token, so either a
                // stop of the shell or the caller's cancellation ends this call.
                await command.qawgo(l6AA3.Token).ConfigureAwait(false);
                return await cyzwn.ihdji<int>(command.wmaab, l6AA3.Token).ConfigureAwait(false);
            }
            finally
            {
                // Only a linked source created here is disposed. streamCancellation belongs to the
                // shell and is disposed in nzfsq.
                if (l6AA3 != streamCancellation)
                {
                    l6AA3.Dispose();
                }

                runningProcess = null;
            }
        }
    }
}
