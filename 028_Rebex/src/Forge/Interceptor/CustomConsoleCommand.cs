/*
 * Runs a shell delegate as a console command on the command thread. The constructor copies the
 * session's user name and filesystem and builds an SshConsole over this command. The thread body
 * calls the delegate with the arguments and that console and uses its return value as the exit
 * status. An exception becomes a printed error with status 127. CommandThreadExited then tells the
 * session thread that the command has ended.
 */
using System;
using System.IO;

using Rebex.Net.Servers;

namespace Forge.Interceptor
{
    internal class CustomConsoleCommand : ConsoleCommand
    {
        private readonly string name;
        private readonly string[] args;
        private readonly string userName;
        private readonly IFilesystem filesystem;
        private string errorText;
        private int exitStatus;
        private SshConsole interactiveConsole;
        private ShellCommand shell;

        public CustomConsoleCommand(ServerUser user, ShellSession session, string name, string[] args, ShellCommand shell)
            : base(session)
        {
            this.name = name;
            this.args = args;
            this.shell = shell;
            this.userName = session.UserName;
            this.filesystem = session.Filesystem;
            this.interactiveConsole = new SshConsole(this, user, session.RemoteEndPoint, this.userName);
        }

        protected override void CommandThreadBody()
        {
            try
            {
                // Whatever the delegate returns, including zero, is the exit status reported when
                // no exception occurs.
                this.exitStatus = this.shell(this.args, this.interactiveConsole);
            }
            catch (Exception ex)
            {
                // Spaces, newlines and periods are trimmed from the end of the message, so "Access
                // denied.\n" becomes "Access denied".
                this.errorText = $"error in `{this.name}': " + ex.Message.TrimEnd(' ', '\n', '.');
                this.exitStatus = 127;
            }

            if (this.errorText != null)
            {
                // The command name comes first, so a failing "ls" prints "ls: error in `ls':
                // Access denied".
                this.PrintMessage("{0}: {1}", new object[] { this.name, this.errorText });
                if (this.exitStatus == 0)
                    this.exitStatus = 127;
            }

            // notify session thread that the command has ended
            this.CommandThreadExited(this.exitStatus);
        }

        /// <summary>
        /// These expose the streams inherited from ConsoleCommand as public members.
        /// </summary>
        public Stream InputStream => this.inputStream;
        public Stream OutputStream => this.outputStream;
        public Stream ErrorStream => this.errorStream;
    }
}
