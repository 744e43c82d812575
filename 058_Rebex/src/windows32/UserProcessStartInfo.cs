using System;
using Microsoft.Win32.SafeHandles;

namespace windows32
{
    /// <summary>
    ///     A class to package argument information about how to process process with arguments
    ///     that need to be launched.
    /// </summary>
    public sealed class UserProcessStartInfo
    {
        /// <summary>
        /// A null command line is rejected; an empty one is allowed through.
        /// </summary>
        public UserProcessStartInfo(string commandLine)
        {
            this.CmdLine = commandLine ?? throw new ArgumentNullException(nameof(commandLine));
        }

        /// <summary>
        ///     Gets or specifies executable to start and all arguments needed to run successfully, without the executable path.
        /// </summary>
        public string CmdLine { get; }

        /// <summary>
        ///     Gets or sets the current directory for the newly created process.<br />
        ///     A custom directory can be specified for the lpCurrentDirectory member. In this case, the directory must be
        ///     accessible to the new process.
        /// </summary>
        /// <remarks>
        ///     Unspecified value is set as <c>NULL</c> in the lpCurrentDirectory.
        /// </remarks>
        public string? WorkingDirectory { get; set; }

        /// <summary>
        /// When Start is called with closePipes set, it closes these pipes after creation, on
        /// success or failure alike.
        /// </summary>
        public SafePipeHandle? InputPipe { get; set; }

        public SafePipeHandle? OutputPipe { get; set; }

        public SafePipeHandle? ErrorPipe { get; set; }

        /// <summary>
        ///     Gets or sets a value that copies a suitable logon token.<br />
        ///     Used only with <see cref="Rebex.SftpServer.Processes.ProcessStartStrategy.ForceCreateProcessAsUser" /> and
        ///     <see cref="Rebex.SftpServer.Processes.ProcessStartStrategy.ForceCreateProcessWithToken" />. strategies.
        /// </summary>
        public SafeAccessTokenHandle? hToken { get; set; }

        /// <summary>
        ///     Gets or sets the credentials used to log the user on.<br />
        ///     Used only with <see cref="Rebex.SftpServer.Processes.ProcessStartStrategy.ForceCreateProcessWithLogon" /> strategy.
        /// </summary>
        public oxnqu? hCredentials { get; set; }

        /// <summary>
        ///     Gets a value indicating whether credentials, a token or a user name were given.
        /// </summary>
        public bool HasCredentials => hCredentials != null || hToken != null || UserName != null;

        /// <summary>
        ///     Gets or sets the name of the user account that owns the final process.<br />
        ///     Used only with <see cref="Rebex.SftpServer.Processes.ProcessStartStrategy.ForceCreateProcessWithLogon" /> strategy.
        /// </summary>
        public string? UserName { get; set; }

        public rtilv? Environment { get; set; }

        /// <summary>
        ///     Gets ors sets an action to invoke when created process exit, eg. unexpectedly.
        /// </summary>
        public Action<uvzef>? RunProcessExitCallback { get; set; }

        /// <summary>
        ///     Gets or sets a value determining, which method of process creation is used
        ///     when creating processes above this class.
        /// </summary>
        public Rebex.SftpServer.Processes.ProcessStartStrategy ProcessStartStrategy { get; set; } = Rebex.SftpServer.Processes.ProcessStartStrategy.None;

        /// <summary>
        /// Create a copy of this instance for the other use.
        /// </summary>
        public UserProcessStartInfo Clone() => (UserProcessStartInfo)MemberwiseClone();
    }
}
