/*
 * Holds the settings for one child-process launch. The command line is fixed at construction; the
 * working directory, the pipe handles for the three standard streams, the identity data (token,
 * credentials, password), the settings, the callback and the start strategy are all settable.
 * Every property is a plain field with no checks. RunsAsOtherUser is computed from the identity
 * fields on each read.
 */
using System;
using System.Diagnostics;
using System.Reactive.Linq;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Processes;

namespace rhrog
{
    public sealed class ChildProcessStartInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string commandLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string workingDirectory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SafePipeHandle standardInput;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SafePipeHandle standardOutput;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SafePipeHandle standardError;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SafeAccessTokenHandle userToken;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private rdxzo credentials;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private tdxsw settings;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Action<wnpfp> callback;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProcessStartStrategy startStrategy = ProcessStartStrategy.None;
        /// <summary>
        /// Only null is rejected; an empty command line is accepted.
        /// </summary>
        public ChildProcessStartInfo(string commandLine)
            => this.commandLine = commandLine ?? throw new ArgumentNullException(af.av(1082));
        public string CommandLine
            => commandLine;
        public string WorkingDirectory
        {
            get => workingDirectory;
            set => workingDirectory = value;
        }
        public SafePipeHandle StandardInput
        {
            get => standardInput;
            set => standardInput = value;
        }
        public SafePipeHandle StandardOutput
        {
            get => standardOutput;
            set => standardOutput = value;
        }
        public SafePipeHandle StandardError
        {
            get => standardError;
            set => standardError = value;
        }
        public SafeAccessTokenHandle UserToken
        {
            get => userToken;
            set => userToken = value;
        }
        public rdxzo Credentials
        {
            get => credentials;
            set => credentials = value;
        }
        /// <summary>
        /// True as soon as any one of the three identity fields is set. For example, Password set
        /// with null Credentials and a null UserToken still gives true.
        /// </summary>
        public bool RunsAsOtherUser
            => Credentials != null || UserToken != null || Password != null;
        public string Password
        {
            get => password;
            set => password = value;
        }
        public tdxsw Settings
        {
            get => settings;
            set => settings = value;
        }
        public Action<wnpfp> Callback
        {
            get => callback;
            set => callback = value;
        }
        public ProcessStartStrategy StartStrategy
        {
            get => startStrategy;
            set => startStrategy = value;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Both objects share the same pipe handles, token,
        /// credentials, settings and callback, so disposing a handle through one copy affects the
        /// other.
        /// </summary>
        public ChildProcessStartInfo Clone()
            => (ChildProcessStartInfo)MemberwiseClone();
    }
}
