/*
 * Maps an incoming console command to an external program through a table of templates. It then
 * swaps the command's handler for one that spawns that program and copies the program's output and
 * error into the session's streams. At most one process per session is tracked in a concurrent
 * dictionary keyed by session id: the handler adds the process after start and removes it in a
 * finally block, and OnConnectionClosed removes and terminates any process still running.
 * FindMapping falls back to a second fixed key when the name has no entry, and the template is
 * expanded by sprintf_helper.sprintf over the name followed by its arguments.
 */
namespace DorviFen;

using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Module intercepting running console commands, starting, terminating tasks
/// </summary>
public class JobStartTerminate : IJob
{
    /// <summary>
    /// Values are templates expanded by sprintf_helper.sprintf, not literal command lines.
    /// </summary>
    readonly IDictionary<string /* cesta ke spustitelnemu souboru/binarce */, string /* argumenty spusteni */> _argumentsMaperror;
    /// <summary>
    /// Holds at most one process per session, because the handler refuses to start a second while
    /// one is registered.
    /// </summary>
    readonly ConcurrentDictionary<int /* sessionid */, JobProcessHandle /*context file*/> _activesess = new();

    public JobStartTerminate(IDictionary<string, string> fileTable)
    {
        // Rejecting a null table here means later lookups never need a null check.
        _argumentsMaperror = fileTable ?? throw new ArgumentNullException(global::m.ae(26725));
    }

    /// <summary>
    /// Process table "shell argument => executable and options" as a assignment process of configuration from file
    /// </summary>
    /// <param name="logfilePath"></param>
    /// <returns></returns>
    public static JobStartTerminate FromMappingFile(string logfilePath)
    {
        var fileTable = LoaderResourceParser.ReadAllConfigLines(logfilePath);

        return new JobStartTerminate(fileTable);
    }

    /// <summary>
    /// Process the command via <see cref="TryGetExeAndOption"/> and decide if command could be executed
    /// </summary>
    public void OnCommandProcess(ConsoleCommand command, CommandSession session)
    {
        var inputCommand = command.Name;

        // One fixed command name returns early, so its handler is never replaced.
        if (inputCommand == global::m.ae(26733))
        {
            return;
        }

        // The name becomes element 0, so in templates $0 is the command name and $1 onward are its
        // arguments; for example, "ls" with arguments ["-l"] gives ["ls", "-l"].
        var parts = ArrayHelper.Prepend(command.Arguments, inputCommand);

        // Without a mapping the command keeps its original handler.
        if (!TryGetExeAndOption(parts, out var program))
        {
            return;
        }

        // The handler runs later, when the command executes; it captures the session and the
        // already expanded program string.
        command.Handler = (_, streams) =>
        {
            try
            {
                var currentDirectory = streams.CurrentDirectory;
                var workingDirectory = session.FileSystem.GetPhysicalPath(currentDirectory);
                // Both pipes are 524288 bytes (512 KiB).
                int pipeSize = 524288;
                NativePipes.CreatePipe(out var outputRead, out var outputWrite, pipeSize);
                NativePipes.CreatePipe(out var errorRead, out var errorWrite, 524288);

                var options = new ProcessSpawnOptions(program)
                {
                    WorkingDirectory = workingDirectory,
                    UserName = session.Account?.UserName,
                    UserId = session.Account?.UserId,
                    GroupId = session.Account?.GroupId,
                    StandardErrorHandle = errorWrite,
                    StandardOutputHandle = outputWrite,
                };

                // Checked before spawning, so a second command in the same session fails without
                // starting a process.
                if (_activesess.ContainsKey(command.ConnectionInfo.SessionId))
                {
                    throw new InvalidOperationException(global::m.ae(26728));
                }

                try
                {
                    // The handle is disposed when this try block exits, before the finally block
                    // runs.
                    using var process = JobProcessHandle.Start(options, true, null);

                    // TryAdd can still fail if another handler registered the same session after
                    // the ContainsKey check.
                    if (!_activesess.TryAdd(command.ConnectionInfo.SessionId, process))
                    {
                        throw new InvalidOperationException(global::m.ae(26707));
                    }

                    var outputTask = NativePipes.CopyToStreamAsync(outputRead, streams.GetStandardOutput(), true);
                    var errorTask = NativePipes.CopyToStreamAsync(errorRead, streams.GetStandardError(), true);

                    // Waiting for the exit first and then for both copy tasks ensures all output
                    // reaches the streams before the exit code is returned.
                    process.WaitForExit();
                    outputTask.Wait();
                    errorTask.Wait();

                    // A missing exit status is returned as 0.
                    return (int)process.ExitStatus.GetValueOrDefault();
                }
                finally
                {
                    // Removal sits in finally so the session can run another command even after a
                    // failure; it is harmless if OnConnectionClosed already removed the entry.
                    _activesess.TryRemove(command.ConnectionInfo.SessionId, out _);
                }
            }
            catch (Exception ex)
            {
                // Logs the command name and arguments, then rethrows so the caller still sees the
                // failure.
                Log.Error(ex, global::m.ae(26634), command.Name, command.Arguments);
                throw;
            }
        };
    }

    /// <summary>
    /// Terminate the process still running for the closed connection
    /// </summary>
    public void OnConnectionClosed(IConnectionInfo connectionInfo)
    {
        // Only the first of this removal or the handler's finally gets the entry, so termination
        // happens at most once per registration.
        if (!_activesess.TryRemove(connectionInfo.SessionId, out var context))
        {
            return;
        }

        context.Terminate();
    }

    internal bool TryGetExeAndOption(string[] parts, [NotNullWhen(true)] out string? program)
    {
        // parts[0] is the command name, which OnCommandProcess always prepends.
        var mapping = FindMapping(parts[0]);

        if (mapping is null)
        {
            program = null;
            return false;
        }

        program = sprintf_helper.sprintf(mapping, parts);
        return true;
    }

    internal string? FindMapping(string executable)
    {
        // Tries the exact executable name first, then a fixed fallback key that acts as a default
        // mapping, and returns null only when neither key exists.
        if (!_argumentsMaperror.TryGetValue(executable, out var mapping) && !_argumentsMaperror.TryGetValue(global::m.ae(28588), out mapping))
        {
            return null;
        }

        return mapping;
    }
}
