using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Serilog;

namespace NorlenexSftp.Service
{
	/// <summary>
	/// Allows the CommandHandler to be driven by a data-driven alias set.
	/// </summary>
	public class AliasesCommandHandler : ISftpServerSessionInterceptor
	{
		private readonly IDictionary<string, string> aliases;
		private readonly ConcurrentDictionary<int, CancellationTokenSource> runningCommands = new ConcurrentDictionary<int, CancellationTokenSource>();

		public AliasesCommandHandler(IDictionary<string, string> aliases)
		{
			this.aliases = aliases ?? throw new ArgumentNullException(nameof(aliases));
		}

		public static AliasesCommandHandler FromFile(string filePath)
		{
			var aliases = Program.LoadAliases(filePath);
			return new AliasesCommandHandler(aliases);
		}

        /// <summary>
        /// "help" and commands with no alias (and no "*" fallback) are left to the default
        /// handling.
        /// </summary>
        public void CommandStart(SftpCommandRequest request, SftpCommandContext context)
        {
            if (request.Action == "help")
                return;

            // A token in the options means run-as-user, which this handler rejects here. As a
            // result, the Token passed to the runner below is always null.
            if (context.Options.Argument != null || context.Options.Token != null)
                throw new NotSupportedException("Aliases with arguments and/or flags are currently not supported.");

            if (!AliasRequest(request.Action, request.Parameters, out var exe, out string args))
                return; //Ignore requests to aliases that aren't configured!

            request.Handler = (parameters, console) =>
            {
                try
                {
                    var workingDirectory = context.Server.ToPhysicalPath(console.CurrentPath);
                    var options = new RunProcessAsTaskServiceOptions
                    {
                        FileName = exe,
                        Arguments = args,
                        WorkingDirectory = workingDirectory,
                        Token = context.Options.Token,
                        StandardError = console.GetStandardError(),
                        StandardOutput = console.GetStandardOutput(),
                    };

                    var cancel = new CancellationTokenSource();
                    // Only one command may run per session id, and the id is the key SessionEnd
                    // uses to cancel it.
                    if (!runningCommands.TryAdd(request.Session.Id, cancel))
                        throw new InvalidOperationException("A command is already running in this session.");

                    try
                    {
                        // The same token is passed to the runner, so cancelling stops both the
                        // wait here and the child process.
                        var task = CommandRunners.RunCreateProcessAsUserServiceAsync(options, cancel.Token);
                        // When SessionEnd cancels, Wait throws OperationCanceledException, which
                        // is logged and rethrown.
                        task.Wait(cancel.Token);
                        return task.Result;
                    }
                    finally
                    {
                        runningCommands.Remove(request.Session.Id, out _);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Unable to run the alias for {Action} with {Parameters}", request.Action, request.Parameters);
                    throw;
                }
            };
        }

        public void SessionEnd(SftpServerSession session)
        {
            // Removing the entry before cancelling lets the handler's own Remove find nothing,
            // which is harmless.
            if (runningCommands.TryRemove(session.Id, out var cancel))
                cancel.Cancel();
        }

        /// <summary>
        /// Determines whether a command should leverage a configured custom alias.
        /// </summary>
        /// <param name="commandOrigin">The option to base execution checking and behavior.</param>
        /// <param name="commandTokens">The optional set of remaining "command" strings provided by the user.</param>
        /// <param name="exePath">The physical executable (on disk, or on PATH) to run instead</param>
        /// <param name="commandArguments">The command line arguments that should be passed to the executable.</param>
        /// <returns>True if the the exePath is an alias that should be run instead of a "normal" command.</returns>
        internal bool AliasRequest(string commandOrigin, string[] commandTokens, out string exePath, out string commandArguments)
		{
			string aliasCommand = GetAlias(commandOrigin);
			if (aliasCommand == null)
				{ exePath=null; commandArguments=null; return false; }

			var commandLine = new CommandLine();
			// The command name becomes argument $0 and the user's tokens become $1 onward.
			var expanded = commandLine.Expand(aliasCommand, new[] { commandOrigin }.Concat(commandTokens).ToArray());
			var parts = commandLine.SplitExecutable(expanded);

			exePath=parts.FileName;
			commandArguments=parts.Arguments;
			return true;
		}

		internal string GetAlias(string command)
		{
			// An exact name wins; otherwise the "*" alias, if present, catches every command.
			if (!aliases.TryGetValue(command, out string alias) && !aliases.TryGetValue("*", out alias))
				return null;

			return alias;
		}
	}
}
