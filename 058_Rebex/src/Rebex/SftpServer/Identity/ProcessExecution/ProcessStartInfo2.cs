using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using JetBrains.Annotations;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Processes;

#nullable enable
namespace Rebex.SftpServer.Identity.ProcessExecution
{
    /// <summary>
    /// Mutable description of a process to start: command line, I/O pipes, identity and exit
    /// callback.
    /// </summary>
    [PublicAPI]
    public sealed class ProcessStartInfo2
    {
        /// <summary>
        /// Required and fixed at construction; a null value throws ArgumentNullException.
        /// </summary>
        [NotNull] private readonly string commandLine;
        [CanBeNull] private string? workingDirectory;
        /// <summary>
        /// Handles given to the child for standard input; TryCreate may close them after the start
        /// when closeStreams is set.
        /// </summary>
        [CanBeNull] private SafePipeHandle? redirectedStdInput;
        [CanBeNull] private SafePipeHandle? redirectedStdOutput;
        [CanBeNull] private SafePipeHandle? redirectedStdError;
        /// <summary>
        /// Used by the CreateProcessAsUser and CreateProcessWithToken strategies; the as-user path
        /// duplicates it and never closes this one.
        /// </summary>
        [CanBeNull] private SafeAccessTokenHandle? userToken;
        [CanBeNull] private UserInfo? user;
        /// <summary>
        /// Used with User by the CreateProcessWithLogon strategy, which throws when either is null.
        /// </summary>
        [CanBeNull] private string? password;
        [CanBeNull] private ProcessEnvironment? environment;
        [CanBeNull] private Action<Status>? onProcessExited;
        /// <summary>
        /// None starts the process under the current account unless a different strategy is
        /// negotiated.
        /// </summary>
        private ProcessStartStrategy processStartStrategy = ProcessStartStrategy.None;

        public ProcessStartInfo2([NotNull] string commandLine)
        {
            this.commandLine = commandLine ?? throw new ArgumentNullException(nameof(commandLine));
        }

        /// <summary>
        /// Specifies the command line that is used to start the application. Both the application
        /// name or the full path can be specified.
        /// </summary>
        [NotNull]
        [PublicAPI]
        public string CommandLine
        {
            get => commandLine;
        }

        /// <summary>
        /// Gets or sets the working directory of the process. If not specified, the working directory
        /// of the current process is used.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string? WorkingDirectory
        {
            get => workingDirectory;
            set => workingDirectory = value;
        }

        /// <summary>
        /// Gets or sets the handle to the input end of redirected I/O pipe.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public SafePipeHandle? RedirectedStdInput
        {
            get => redirectedStdInput;
            set => redirectedStdInput = value;
        }

        /// <summary>
        /// Gets or sets the handle to the output end of redirected I/O pipe.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public SafePipeHandle? RedirectedStdOutput
        {
            get => redirectedStdOutput;
            set => redirectedStdOutput = value;
        }

        /// <summary>
        /// Gets or sets the handle to the output (stderr) end of redirected I/O pipe.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public SafePipeHandle? RedirectedStdError
        {
            get => redirectedStdError;
            set => redirectedStdError = value;
        }

        /// <summary>
        /// Gets or sets the user access token.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public SafeAccessTokenHandle? UserToken
        {
            get => userToken;
            set => userToken = value;
        }

        /// <summary>
        /// Gets or sets the user to start the process as.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public UserInfo? User
        {
            get => user;
            set => user = value;
        }

        /// <summary>
        /// USe this property to gather whether the user is specified either by the user, the user access token or
        /// the password.
        /// </summary>
        [PublicAPI]
        public bool HasUser
        {
            get
            {
                var uid = User;
                // True if any single one of the three is set; it does not check that a given
                // strategy has everything it needs.
                return uid != null || UserToken != null || (object?) Password != null;
            }
        }

        /// <summary>
        /// Gets or sets the password of the user.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public string? Password
        {
            get => password;
            set => password = value;
        }

        /// <summary>
        /// Gets or sets the optional environment.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public ProcessEnvironment? Environment
        {
            get => environment;
            set => environment = value;
        }

        /// <summary>
        /// A callback that will be invoked when process exits.
        /// </summary>
        [PublicAPI]
        [CanBeNull]
        public Action<Status>? OnProcessExited
        {
            get => onProcessExited;
            set => onProcessExited = value;
        }

        /// <summary>
        /// Specifies how to start the process.
        ///
        /// This value is initialized to <see cref="ProcessStartStrategy.None"/>
        /// </summary>
        [PublicAPI]
        public ProcessStartStrategy ProcessStartStrategy
        {
            get => processStartStrategy;
            set => processStartStrategy = value;
        }

        /// <returns>
        /// A field-by-field copy of this instance.
        /// </returns>
        [NotNull]
        [PublicAPI]
        public ProcessStartInfo2 Clone() => (ProcessStartInfo2) this.MemberwiseClone();
    }
}
