/*
 * Runs one command by handing its argument array and an SshConsole to a caller-supplied delegate,
 * then ends the run through GG with the delegate's return value as the exit code. The console is
 * built in the constructor over the context's OZ channel and TZ terminal type. The MG, YG and UG
 * properties re-expose the base class streams as public members.
 */
using System;
using Rebex.Commands;
using Rebex.Net.Protocols;
namespace Rebex.Net.Servers
{
    internal class SIN : YIN
    {
        private readonly ZIN context;
        private readonly string commandName;
        private readonly string[] arguments;
        private readonly WKN channel;
        private readonly string terminalType;
        private readonly IO.U fileSystem;
        private string errorMessage;
        private int exitCode;
        private SshConsole console;
        private Func<string[], SshConsole, int> handler;
        public SIN(ZIN context, string commandName, string[] arguments, Func<string[], SshConsole, int> handler) : base(context)
        {
            this.context = context;
            this.commandName = commandName;
            this.arguments = arguments;
            channel = context.OZ;
            this.handler = handler;
            terminalType = context.TZ;
            fileSystem = context.CZ;
            console = new SshConsole(this, channel, terminalType);
        }

        protected override void PG()
        {
            try {
                // The delegate's return value is the exit code unless it throws.
                exitCode = handler(arguments, console);
            } catch (Exception ex) {
                // Trailing spaces, newlines and periods are trimmed so the message fits inside the
                // formatted line; for command "cat" and message "No such file.\n" this gives
                // "error in `cat': No such file", reported by DZ as "cat: error in `cat': No such
                // file".
                errorMessage = "error in `" + commandName + "': " + ex.Message.TrimEnd(new char[] {
                    ' ',
                    '\n',
                    '.'
                });
                exitCode = 127;
            }

            if (errorMessage != null) {
                DZ("{0}: {1}", new object[] { commandName, errorMessage });
                // Keeps a reported error from ever ending with the success code 0.
                if (exitCode == 0) {
                    exitCode = 127;
                }
            }

            GG(exitCode);
        }

        public new System.IO.Stream MG {
            get {
                return base.MG;
            }
        }

        public new System.IO.Stream YG {
            get {
                return base.YG;
            }
        }

        public new System.IO.Stream UG {
            get {
                return base.UG;
            }
        }
    }
}
