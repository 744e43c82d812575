using System;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Represents a shell execution instruction: shell command to executed, working directory, handles and target account.
    /// </summary>
    public sealed class ShellExecuteParams
    {
        /// <summary>
        /// Command line to execute (the file name and optional arguments).
        /// </summary>
        /// <remarks>
        /// Use quotes if file name contains any characters that have a special meaning in Windows command line.
        /// Example <c>"cmd.exe /c repair.bat"</c>.
        /// </remarks>
        public string? ShellCommand { get; set; }

        /// <summary>
        /// Executable file name.
        /// </summary>
        /// <remarks>
        /// If not set, it is retrieved from <see cref="ShellCommand"/>.
        /// </remarks>
        public string? ExecutableFilePath { get; set; }

        /// <summary>
        /// Working directory for the new process.
        /// </summary>
        public string? WorkingDirectory { get; set; }

        /// <summary>
        /// The pseudo console to attach the new process to.
        /// </summary>
        public SafePseudoConsoleHandle? PseudoConsole { get; set; }

        /// <summary>
        /// The handle the new process reads its input from.
        /// </summary>
        public SafePipeHandle? StandardInput { get; set; }

        /// <summary>
        /// The handle to write output of the new process.
        /// </summary>
        public SafePipeHandle? StandardOutput { get; set; }

        /// <summary>
        /// The handle to write errors of the new process.
        /// </summary>
        public SafePipeHandle? StandardError { get; set; }

        /// <summary>
        /// The user token to use to create the new process.
        /// </summary>
        public SafeAccessTokenHandle? Token { get; set; }

        /// <summary>
        /// Account to log on with when creating the new process. Requires <see cref="Password"/>.
        /// </summary>
        public UserAccount? User { get; set; }

        /// <summary>
        /// Password of <see cref="User"/>.
        /// </summary>
        public string? Password { get; set; }

        /// <summary>
        /// Gets called when process exits.
        /// </summary>
        public Action<int>? OnExit { get; set; }

        /// <summary>
        /// Initializes a new instance of <see cref="ShellExecuteParams"/> class.
        /// </summary>
        public ShellExecuteParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ShellExecuteParams"/> class with the specified <paramref name="shellExec"/>.
        /// </summary>
        public ShellExecuteParams(string shellExec)
        {
            // Only this constructor rejects a null command; the parameterless one leaves
            // ShellCommand null, and the create methods then pass an empty string instead.
            ShellCommand = shellExec ?? throw new ArgumentNullException(nameof(shellExec));
        }

        /// <summary>
        /// Makes a copy of this instance.
        /// </summary>
        public ShellExecuteParams Clone() => (ShellExecuteParams)MemberwiseClone();
    }
}
