/*
 * Builds process start options and picks one of three launchers. With both a user name and an
 * incoming connection it awaits ForkedProcess; with only a user name it uses UserProcessLauncher;
 * otherwise it uses LocalProcessLauncher. Popen packs loose parameters into UserProcessOptions,
 * and PopenAdvanced awaits Popen and wraps the process with its input pipe and a terminal-bound
 * output stream.
 */
using System;
using System.Threading.Tasks;

namespace DorviFen;

/// <summary>
/// Start the process
/// </summary>
public static class SynchroProcessHelper
{
    /// <summary>Spawn the process asynchronously and return handles
    /// </summary>
    public static async Task<SpawnedProcess> PopenAsync(UserProcessOptions options)
    {
        if (options is null) throw new ArgumentNullException(global::m.ae(26782));

        // isasync only records whether a user name was given; a non-null user name with no
        // connection still starts synchronously through UserProcessLauncher.
        bool isasync = options.UserName != null;

        // The forked path needs both conditions, so a connection without a user name falls through
        // to LocalProcessLauncher.
        if (options.Connection is not null && isasync)
        {
            return await ForkedProcess.StartAsync(options).ConfigureAwait(false);
        }

        if (isasync) {
            return UserProcessLauncher.Start(options);
        } else {
            return LocalProcessLauncher.Start(options);
        }
    }

    /// <summary>
    /// Spawn the process for the given user and return its handle.
    /// </summary>
    /// <param name="username"></param>
    /// <param name="userid"></param>
    /// <param name="usergroup"></param>
    /// <param name="incommingConnection"></param>
    /// <param name="shellTemplate"></param>
    /// <param name="commandLine"></param>
    /// <param name="exited">Callback invoked with the exit status of the process</param>
    public static Task<SpawnedProcess> Popen(string? username, short userid, short usergroup, IncomingConnection? incommingConnection, string shellTemplate, string commandLine, Action<ExitStatus> exited)
    {
        var options = new UserProcessOptions
        {
            ShellTemplate = shellTemplate,
            Connection = incommingConnection,
            Exited = exited,
            CommandLine = commandLine,
            UserId = userid,
            GroupId = usergroup,
            UserName = username,
        };

        return PopenAsync(options);
    }

    /// <summary>
    /// Spawn the process via executable file and return handles.
    /// </summary>
    public static async Task<SynchroProcess> PopenAdvanced(string? username, short userid, short usergroup, IncomingConnection? incommingConnection, TerminalSession terminal, string shellTemplate, string commandLine)
    {
        // The exit callback forwards the status as an int to the terminal.
        var process = await Popen(username, userid, usergroup, incommingConnection, shellTemplate, commandLine, status => terminal.SetExitStatus((int)status)).ConfigureAwait(false);

        // Output is wrapped together with the terminal, while standard input is passed through
        // unchanged.
        return new SynchroProcess(process, process.StandardInput, ProcessOutputStream.Create(process.StandardOutput, terminal));
    }
}
