/*
 * Runs shell commands from remote sessions as local programs by looking each command up in an
 * alias table loaded from a text file. The matched template is expanded with the command's
 * arguments and split into a program name and an argument string. The program is then started
 * under the session account, with its input and output piped to the session console.
 * AliasCommandHandler keeps at most one running process per connection id, and OnDisconnect kills
 * it. The file also holds a Windows service wrapper that starts and disposes a runner, and a
 * parser that turns hash text into a SaltedPasswordHash.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using DasMulli.Win32.ServiceUtils;

using Microsoft.Win32.SafeHandles;

using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

using Serilog;

namespace dorvifen {
    /// <summary>
    /// Turns an alias template into a command line, then splits that line into a program and its
    /// arguments.
    /// </summary>
    public class AliasExpander {
        /// <summary>
        /// Walks the template one character at a time. A quote flips inQuotes and is still copied
        /// to the output. A backslash or dollar hands off to a helper, which may move index past
        /// the characters it consumes; the continue keeps the current character from being appended
        /// again.
        /// </summary>
        public string Expand(string template, string[] args) {
            StringBuilder result = new StringBuilder();
            bool inQuotes = false;
            for (int index = 0; index < template.Length; index++) {
                char current = template[index];
                switch (current) {
                case '"':
                    inQuotes = !inQuotes;
                    break;
                case '\\':
                    result.Append(ExpandEscape(ref index, template));
                    continue;
                case '$':
                    result.Append(ExpandVariable(ref index, inQuotes, template, args));
                    continue;
                }
                result.Append(current);
            }
            return result.ToString();
        }
        /// <summary>
        /// Quote characters are dropped and only toggle quoting, and a backslash-quote pair gives a
        /// literal quote. The first unquoted space after some text ends the program name, and the
        /// rest is returned unchanged. For example, "C:\Program Files\x.exe" -a gives (C:\Program
        /// Files\x.exe, -a). With no such space, the whole line is the program and the arguments
        /// are empty.
        /// </summary>
        public (string, string) SplitCommand(string commandLine) {
            StringBuilder first = new StringBuilder();
            commandLine = commandLine.Trim();
            int length = commandLine.Length;
            bool inQuotes = false;
            for (int index = 0; index < length; index++) {
                char current = commandLine[index];
                switch (current) {
                case ' ':
                    // Skips spaces before any program text, even spaces inside quotes.
                    if (first.Length == 0) {
                        continue;
                    }
                    if (!inQuotes) return (first.ToString(), commandLine.Substring(index + 1));
                    break;
                case '"':
                    inQuotes = !inQuotes;
                    continue;
                case '\\':
                    if (index + 1 < length && commandLine[index + 1] == '"') {
                        first.Append('"');
                        index++;
                        continue;
                    }
                    break;
                }
                first.Append(current);
            }
            return (first.ToString(), string.Empty);
        }
        /// <summary>
        /// Only a following quote or dollar is consumed and kept after the prefix, so it is not
        /// treated as quote toggling or variable expansion. Any other character is left for the
        /// main loop to process.
        /// </summary>
        private string ExpandEscape(ref int index, string text) {
            if (index < text.Length - 1) {
                char next = text[index + 1];
                switch (next) {
                case '"':
                case '$':
                    index = index + 1;
                    return g.w(18083) + next;
                }
            }
            return g.w(18083);
        }
        /// <summary>
        /// Reads one digit only, so $12 expands $1 and leaves a literal 2. args[0] is the command
        /// name, because TryResolve puts it first.
        /// </summary>
        private string ExpandVariable(ref int index, bool inQuotes, string text, string[] args) {
            if (index < text.Length - 1) {
                char next = text[index + 1];
                if (next >= '0' && next <= '9') {
                    int position = int.Parse(next.ToString());
                    // An index past the end of args, such as $5 with two args, expands to nothing,
                    // but the digit is still consumed.
                    if (args.Length <= position) {
                        index++;
                        return string.Empty;
                    }
                    string value = args[position];
                    value = value.Replace(g.w(18081), g.w(18095));
                    index++;
                    return value;
                }
                // Joins args[1] onward and leaves out the command name. The separator differs only
                // for $@ inside quotes. With a single arg the result is empty.
                if (next == '*' || next == '@') {
                    index++;
                    if (args.Length <= 1) return string.Empty;
                    StringBuilder result = new StringBuilder();
                    for (int i = 1; i < args.Length; i++) {
                        string value = args[i];
                        value = value.Replace(g.w(18081), g.w(18095));
                        result.Append(value);
                        if (i < args.Length - 1) result.Append(inQuotes && next == '@' ? g.w(18092) : g.w(18756));
                    }
                    return result.ToString();
                }
            }
            // A dollar at the end of the template, or before any other character, consumes
            // nothing, so the following character goes through the main loop as usual.
            return g.w(18088);
        }
    }
    public class AliasCommandHandler : ICommandHandler {
        private readonly IDictionary<string, string> aliases;
        /// <summary>
        /// Keyed by connection id. An entry exists only while that connection's aliased process is
        /// running, which lets OnDisconnect find and kill it.
        /// </summary>
        private readonly ConcurrentDictionary<int, ChildProcess> runningProcesses = new ConcurrentDictionary<int, ChildProcess>();
        public AliasCommandHandler(IDictionary<string, string> aliases) => this.aliases = aliases ?? throw new ArgumentNullException(g.w(18102));
        public static AliasCommandHandler FromFile(string path) {
            IDictionary<string, string> aliases = AliasFile.Load(path);
            return new AliasCommandHandler(aliases);
        }
        /// <summary>
        /// Commands with no alias leave the request untouched. Otherwise Action is replaced, so the
        /// aliased program runs in place of the original command.
        /// </summary>
        public void OnCommand(CommandRequest command, UserSession session) {
            if (command.Command == g.w(18110)) return;
            if (!TryResolve(command.Command, command.Arguments, out string fileName, out string arguments)) return;
            command.Action = (args, console) => {
                try {
                    string workingDirectory = session.FileSystem.GetLocalPath(console.CurrentDirectory);
                    // The child process gets the client ends of both pipes, and the server ends
                    // are copied to and from the console.
                    Pipes.CreatePair(out SafePipeHandle inputServer, out SafePipeHandle inputClient, 0);
                    Pipes.CreatePair(out SafePipeHandle outputServer, out SafePipeHandle outputClient, 0);
                    ProcessOptions options = new ProcessOptions {
                        FileName = fileName,
                        Arguments = arguments,
                        WorkingDirectory = workingDirectory,
                        UserName = session.Account?.UserName,
                        Domain = session.Account?.Domain,
                        Password = session.Account?.Password,
                        OutputPipe = outputClient,
                        InputPipe = inputClient
                    };
                    // Refuses a second process for a connection that already has one. This check
                    // runs before the inner try, so the existing entry is not removed.
                    if (runningProcesses.ContainsKey(command.Connection.Id)) {
                        throw new InvalidOperationException(g.w(18107));
                    }
                    try {
                        // The second argument and null passed to ChildProcess.Start are taken as
                        // they stand. Disposal happens through using, even if registration fails.
                        using (ChildProcess process = ChildProcess.Start(options, true, null)) {
                            if (!runningProcesses.TryAdd(command.Connection.Id, process)) {
                                throw new InvalidOperationException(g.w(17764));
                            }
                            Task input = Pipes.CopyAsync(inputServer, console.GetInputStream(), true);
                            Task output = Pipes.CopyAsync(outputServer, console.GetOutputStream(), true);
                            // The process exits first, and then both copy tasks finish so the
                            // output is fully flushed before the exit code is returned. A missing
                            // exit code becomes 0.
                            process.WaitForExit();
                            input.Wait();
                            output.Wait();
                            return (int)process.ExitCode.GetValueOrDefault();
                        }
                    } finally {
                        // Runs on every exit path, including after OnDisconnect has already
                        // removed the entry.
                        runningProcesses.TryRemove(command.Connection.Id, out _);
                    }
                } catch (Exception ex) {
                    Log.Error(ex, g.w(17757), command.Command, command.Arguments);
                    throw;
                }
            };
        }
        public void OnDisconnect(ClientConnection connection) {
            // The removal and the finally in the command action both use TryRemove, so whichever
            // runs second finds nothing.
            if (runningProcesses.TryRemove(connection.Id, out ChildProcess process)) {
                process.Kill();
            }
        }
        /// <summary>
        /// Builds the expansion args with the command at index 0, then the request arguments.
        /// Returns false, with both outputs set to null, when no alias applies.
        /// </summary>
        internal bool TryResolve(string command, string[] args, out string fileName, out string arguments) {
            string template = FindAlias(command);
            if (template == null) {
                fileName = arguments = null;
                return false;
            }
            AliasExpander expander = new AliasExpander();
            string expanded = expander.Expand(template, new string[] { command }.Concat(args).ToArray());
            (string, string) parts = expander.SplitCommand(expanded);
            fileName = parts.Item1;
            arguments = parts.Item2;
            return true;
        }
        /// <summary>
        /// Tries an exact match on the command name first, then a fallback entry stored under a
        /// fixed key. Returns null only if neither exists.
        /// </summary>
        internal string FindAlias(string command) {
            if (aliases.TryGetValue(command, out string template)) return template;
            if (!aliases.TryGetValue(g.w(19959), out template)) return null;
            return template;
        }
    }
    public static class AliasFile {
        public static IDictionary<string, string> Load(string path) {
            path = PathHelper.ExpandPath(path);
            if (!File.Exists(path)) {
                throw ExceptionHelper.WithMessage(new FileNotFoundException(g.w(17691)), g.w(17914), path, g.w(17524));
            }
            // Lines that ParseLine rejects come back as a null key and are filtered out.
            // ToDictionary throws if two lines share the same key.
            return File.ReadAllLines(path).Select(ParseLine).Where(entry => entry.Item1 != null).ToDictionary(entry => entry.Item1, entry => entry.Item2);
        }
        private static (string, string) ParseLine(string line) {
            line = line?.Trim() ?? throw new ArgumentNullException(g.w(17528));
            // Blank lines and lines starting with the comment marker produce no entry.
            if (line == "" || line.StartsWith(g.w(17475))) return (null, null);
            int separator = line.IndexOf(g.w(17473), StringComparison.InvariantCulture);
            // A separator at position 0 would leave an empty key, so it is rejected. Key and value
            // are not trimmed separately, and the value starts one character after where the
            // separator begins.
            if (separator > 0) {
                return (line.Substring(0, separator), line.Substring(separator + 1));
            }
            Log.Error(g.w(17487), line);
            return (null, null);
        }
    }
    /// <summary>
    /// Accepts every command and disconnect without changing anything, so commands run as
    /// requested.
    /// </summary>
    public sealed class NullCommandHandler : ICommandHandler {
        public void OnDisconnect(ClientConnection connection) {
        }
        public void OnCommand(CommandRequest command, UserSession session) {
        }
    }
    public class WindowsService : IWin32Service {
        private IDisposable runner;
        private readonly Func<IDisposable> runnerFunc;
        public WindowsService(Func<IDisposable> runnerFunc) => this.runnerFunc = runnerFunc ?? throw new ArgumentNullException(g.w(17437));
        /// <summary>
        /// Does nothing while a runner is active. A factory that returns null makes startup fail.
        /// </summary>
        public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback) {
            if (runner != null) return;
            runner = runnerFunc();
            if (runner == null) {
                throw new InvalidOperationException(g.w(17634));
            }
        }
        /// <summary>
        /// Clears runner after disposing it, so a later Start creates a fresh one.
        /// </summary>
        public void Stop() {
            runner?.Dispose();
            runner = null;
        }
        public string ServiceName => g.w(24380);
    }
    public static class PasswordHashParser {
        public const string SaltFirst = "salt-first";
        public const string PasswordFirst = "password-first";
        /// <summary>
        /// Returns null on success with hash set. On failure it returns an error message and hash
        /// is null. Regex group 1 is the salt order, group 2 is the hash hex and group 3 is the
        /// salt hex.
        /// </summary>
        public static string Parse(string text, out SaltedPasswordHash hash) {
            byte[] hashBytes = default, salt = default;
            if (text == null) {
                throw new ArgumentNullException(g.w(17603));
            }
            hash = null;
            Match match = HashPattern.Match(text);
            if (!match.Success) {
                return g.w(17601);
            }
            SaltOrder order;
            // Lower-cased because the pattern ignores case. An order text matched by the regex but
            // not by either comparison throws instead of returning a message.
            string orderText = match.Groups[1].Value.ToLowerInvariant();
            if (orderText == g.w(31560)) {
                order = SaltOrder.SaltFirst;
            } else if (orderText == g.w(31581)) {
                order = SaltOrder.PasswordFirst;
            } else {
                throw new InvalidOperationException();
            }
            if (!HexEncoding.TryDecode(match.Groups[2].Value, ref hashBytes)) return g.w(31534);
            if (!HexEncoding.TryDecode(match.Groups[3].Value, ref salt)) return g.w(31499);
            HashingAlgorithmId? algorithm = GetAlgorithm(hashBytes);
            if (!algorithm.HasValue) {
                return g.w(31713);
            }
            hash = new SaltedPasswordHash(hashBytes, algorithm.Value, salt, order);
            return null;
        }
        /// <summary>
        /// Picks the algorithm from the digest length in bytes. For example, 64 hex characters
        /// decode to 32 bytes, which gives SHA256. Any other length returns null and Parse reports
        /// an error.
        /// </summary>
        private static HashingAlgorithmId? GetAlgorithm(byte[] hash) {
            switch (hash.Length) {
            case 16:
                return HashingAlgorithmId.MD5;
            case 20:
                return HashingAlgorithmId.SHA1;
            case 28:
                return HashingAlgorithmId.SHA224;
            case 32:
                return HashingAlgorithmId.SHA256;
            case 48:
                return HashingAlgorithmId.SHA384;
            case 64:
                return HashingAlgorithmId.SHA512;
            default:
                return null;
            }
        }
        private static readonly Regex HashPattern = new Regex(g.w(31652), RegexOptions.Compiled | RegexOptions.IgnoreCase);
    }
}
