// Stand-in for ModuleShared (see ModuleShared.cs): the host's side of a module's application, as 037's GenericApp calls
// it. The host program is not in the repo and can't be had: only the members GenericApp calls, plain enough to let it
// run (its state and the event when it changes, its process, its console and the console's message handlers, the stop
// supervisor, the settings' attributes, ports and the extension methods it uses).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace ModuleShared
{
    public class ApplicationStateChangeEventArgs : EventArgs
    {
        public ApplicationState PreviousState { get; }
        public ApplicationState NextState { get; }

        public ApplicationStateChangeEventArgs(ApplicationState previousState, ApplicationState nextState)
        {
            PreviousState = previousState;
            NextState = nextState;
        }
    }

    /// <summary>One line of an application's console.</summary>
    public class ConsoleEntry
    {
        public DateTime Timestamp { get; set; }
        public string Source { get; set; }
        public string SourceId { get; set; }
        public string Type { get; set; }
        public string Contents { get; set; }
    }

    /// <summary>An application whose console the host shows.</summary>
    public interface IHasReadableConsole
    {
        IReadOnlyList<ConsoleEntry> ConsoleEntries { get; }
    }

    /// <summary>An application that the host ticks once a minute.</summary>
    public interface IUpdateInterval
    {
        void Tick(object sender, EventArgs e);
    }

    public class MetricInfo
    {
        public string Units { get; set; }
        public string Color { get; set; }
        public string Color3 { get; set; }
        public int RawValue { get; set; }
        public int MaxValue { get; set; }
    }

    /// <summary>An application that reports its own metrics (from its console) to the host's graphs.</summary>
    public interface IReportMetrics
    {
        IDictionary<string, MetricInfo> Metrics { get; }
    }

    public static class PluginFeatures
    {
        /// <summary>A plug-in that adds lines to the host's diagnostics report.</summary>
        public interface IDiagnosticsProvider
        {
            Dictionary<string, object> GetDiagnosticsInfo();
        }
    }

    /// <summary>An application whose address the host shows (and links with its URI).</summary>
    public interface IProvidesApplicationEndpoint
    {
        string PrimaryEndpoint { get; }
        string PrimaryEndpointUri { get; }
    }

    /// <summary>Console actions that users may run (action id -> text).</summary>
    public interface ICustomUserActions
    {
        Dictionary<string, string> CustomActions { get; }
    }

    public class UserChatEventArgs : UserEventArgs
    {
        public string Message { get; }

        public UserChatEventArgs(SimpleUser user, string message) : base(user)
        {
            Message = message;
        }
    }

    public class ServerInfoEventArgs : EventArgs
    {
        public string Info { get; }

        public ServerInfoEventArgs(string info)
        {
            Info = info;
        }
    }

    /// <summary>The host's base of a module's application: its state, its process and its console.</summary>
    public abstract class AppServerBase
    {
        private readonly List<ConsoleEntry> console = new List<ConsoleEntry>();
        private readonly object stateLock = new object();
        private ApplicationState state = ApplicationState.Stopped;

        protected AppServerBase(object owner)
        {
        }

        /// <summary>Setting it raises StateChanged with the state before and after.</summary>
        public ApplicationState State
        {
            get => state;
            protected set
            {
                ApplicationState previous;
                lock (stateLock)
                {
                    previous = state;
                    state = value;
                }
                if (previous != value)
                    StateChanged?.Invoke(this, new ApplicationStateChangeEventArgs(previous, value));
            }
        }

        public event EventHandler<ApplicationStateChangeEventArgs> StateChanged;

        public AMPProcess ApplicationProcess { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>Each console line goes to the handlers whose pattern it matches, in order, until one takes it.</summary>
        public Dictionary<Regex, Func<Match, bool>> MessageHandlers { get; } = new Dictionary<Regex, Func<Match, bool>>();

        public virtual bool SupportsSleep => false;

        public virtual bool CanUpdateApplication => false;

        public IReadOnlyList<ConsoleEntry> ConsoleEntries
        {
            get { lock (console) return console.ToList(); }
        }

        public void AddConsoleEntry(ConsoleEntry entry)
        {
            lock (console)
                console.Add(entry);
        }

        /// <summary>A line that the host or a tool writes into the application's console.</summary>
        public void InjectOutput(string source, string line) => AddConsoleEntry(new ConsoleEntry { Contents = line, Source = source, Type = "Console", Timestamp = DateTime.UtcNow });

        /// <summary>Hands a line to the message handlers; true when one of them took it.</summary>
        public bool ProcessOutput(string line)
        {
            KeyValuePair<Regex, Func<Match, bool>>[] handlers;
            lock (MessageHandlers)
                handlers = MessageHandlers.ToArray();
            foreach (var handler in handlers)
            {
                Match match = handler.Key.Match(line);
                if (match.Success && handler.Value(match))
                    return true;
            }
            return false;
        }

        /// <summary>Waits until the application is in one of the states given.</summary>
        public Task WaitForStateAsync(params ApplicationState[] states)
        {
            var reached = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            void OnChanged(object sender, ApplicationStateChangeEventArgs e)
            {
                if (states.Contains(e.NextState))
                    reached.TrySetResult();
            }
            StateChanged += OnChanged;
            if (states.Contains(State))
                reached.TrySetResult();
            return reached.Task.ContinueWith(_ => StateChanged -= OnChanged);
        }

        /// <summary>Stops the application (its Stop) and waits for it to be stopped, at most the time given.</summary>
        public async Task StopAndWaitAsync(int timeoutMilliseconds)
        {
            if (State == ApplicationState.Stopped)
                return;
            ((IApplicationWrapper)this).Stop();
            await Task.WhenAny(WaitForStateAsync(ApplicationState.Stopped, ApplicationState.Failed), Task.Delay(timeoutMilliseconds));
        }
    }

    /// <summary>Whether a stop request went out; one that did not lets the supervisor go straight to the kill.</summary>
    public sealed class QuitResult
    {
        public bool WasSent { get; }
        public string Reason { get; }

        private QuitResult(bool wasSent, string reason)
        {
            WasSent = wasSent;
            Reason = reason;
        }

        public static QuitResult Sent { get; } = new QuitResult(true, "");

        public static QuitResult NotSent(string reason) => new QuitResult(false, reason);
    }

    /// <summary>Stops one process: sends the quit, waits for the exit, and kills what is left past the timeout.</summary>
    public sealed class ApplicationStopSupervisor
    {
        private readonly ILogger log;
        private int stopping;

        public ApplicationStopSupervisor(ILogger log)
        {
            this.log = log;
        }

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);

        public bool IsStopping => Volatile.Read(ref stopping) == 1;

        public async Task Stop(Func<Task<QuitResult>> quit, Action kill, Func<TimeSpan, Task<bool>> waitForExit)
        {
            if (Interlocked.Exchange(ref stopping, 1) == 1)
                return;
            try
            {
                QuitResult result = await quit();
                if (!result.WasSent)
                {
                    log.Warning("The application could not be asked to stop (" + result.Reason + "); it is killed.");
                    kill();
                }
                else if (!await waitForExit(Timeout))
                {
                    log.Warning("The application did not stop within " + Timeout.TotalSeconds + " seconds; it is killed.");
                    kill();
                }
            }
            finally
            {
                Volatile.Write(ref stopping, 0);
            }
        }
    }

    /// <summary>Where a module's application runs: in a container or not.</summary>
    public enum VirtualizationType
    {
        None,
        Docker,
        Podman,
    }

    public enum ContainerSupport
    {
        NoEnablementOption,
    }

    public enum Aarch64Support
    {
        NotSupported,
    }

    /// <summary>A port that the application needs; Ref names it in templates ($Ref, $RefFirst, $RefLast, $RefRange).</summary>
    public class PortRequirement
    {
        public string Ref { get; set; }
        public int Port { get; set; }
        public int Range { get; set; } = 1;
        public string RangeSeparator { get; set; } = "-";

        /// <summary>The ports of this stand-in stand alone (none refers to another), so there is nothing to link.</summary>
        public static void LinkAll(IEnumerable<PortRequirement> ports)
        {
        }

        public static IEnumerable<PortRequirement> Flatten(IEnumerable<PortRequirement> ports) => ports ?? Enumerable.Empty<PortRequirement>();

        /// <summary>The setting node of a port: the node of the list, then the port's Ref.</summary>
        public static string RefNode(string node, string reference) => node + "." + reference;

        public static int LastPort(int port, int range) => port + Math.Max(range, 1) - 1;

        public static string Span(int port, int range, string separator) => range > 1 ? port + separator + LastPort(port, range) : port.ToString();
    }

    /// <summary>A setting that the host asks for when it provisions an instance.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class ProvisionSettingAttribute : Attribute
    {
        public ProvisionSettingAttribute(string name, string type, object defaultValue, string p4, string p5, bool p6)
        {
        }
    }

    /// <summary>A setting whose choices a member of a type gives.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class StringSelectionSourceAttribute : Attribute
    {
        public StringSelectionSourceAttribute(Type type, string member, bool p3, bool p4)
        {
        }
    }

    public static class SelectionSources
    {
        /// <summary>The addresses a server may bind: any, loopback and this machine's own (IPv4 and IPv6).</summary>
        public static Dictionary<string, string> IPSelectionSourcev6()
        {
            var addresses = new List<IPAddress> { IPAddress.Any, IPAddress.IPv6Any, IPAddress.Loopback, IPAddress.IPv6Loopback };
            addresses.AddRange(System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(i => i.GetIPProperties().UnicastAddresses).Select(a => a.Address));
            return addresses.Distinct().ToDictionary(a => a.ToString(), a => a.ToString());
        }
    }

    /// <summary>A setting of a module's application, as the module's settings manifest lists it.</summary>
    public class DynamicSettingSpec
    {
        public string FieldName { get; set; }
        public string DisplayName { get; set; }
        public string ParamFieldName { get; set; }
        public string DefaultValue { get; set; }
        public string FlagValue { get; set; }
        public bool Required { get; set; }
        public bool IncludeInCommandLine { get; set; }
        public bool SkipIfEmpty { get; set; }
        public bool IsFlagArgument { get; set; }
        public float? Multiplier { get; set; }
        public Dictionary<string, string> EnumValues { get; set; } = new Dictionary<string, string>();
        /// <summary>A URL whose JSON lists the setting's choices.</summary>
        public string RemoteOptionSource { get; set; }
        /// <summary>The file name of a tool whose installations are the setting's choices.</summary>
        public string ToolDiscovery { get; set; }
    }

    /// <summary>The machine's address as seen from outside.</summary>
    public static class ExtNetworkInfo
    {
        /// <summary>The host asks an outside service, which can't be reached here: the address is not known (None).</summary>
        public static IPAddress TryGetExternalIP() => IPAddress.None;
    }

    /// <summary>Receives the log lines that a game server sends over UDP (logaddress_add).</summary>
    public sealed class UDPlogger : IDisposable
    {
        private readonly UdpClient client;

        public UDPlogger(IPAddress host)
        {
            client = new UdpClient(new IPEndPoint(host, 0));
            var local = (IPEndPoint)client.Client.LocalEndPoint;
            ListeningIP = local.Address.ToString();
            ListeningPort = local.Port;
        }

        public string ListeningIP { get; }
        public int ListeningPort { get; }

        public event EventHandler<string> MessageReceived;

        /// <summary>Receives until disposed: each datagram's text (after the 0xFF header bytes) is one message.</summary>
        public async Task Listen()
        {
            while (true)
            {
                UdpReceiveResult result;
                try
                {
                    result = await client.ReceiveAsync();
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string text = Encoding.UTF8.GetString(result.Buffer.SkipWhile(b => b == 0xFF).ToArray()).TrimEnd('\0', '\n', '\r');
                MessageReceived?.Invoke(this, text);
            }
        }

        public void Dispose() => client.Dispose();
    }

    public static class Extensions
    {
        /// <summary>Fills each {name} of the format with its value.</summary>
        public static string FormatFrom(string format, IDictionary<string, string> values)
        {
            foreach (var pair in values)
                format = format.Replace("{" + pair.Key + "}", pair.Value);
            return format;
        }

        /// <summary>An address as the host part of a URI: IPv6 in brackets.</summary>
        public static string ToUriHost(this string address) => IPAddress.TryParse(address, out IPAddress ip) && ip.AddressFamily == AddressFamily.InterNetworkV6 ? "[" + address + "]" : address;

        public static bool Match(this string input, string pattern, out Match match)
        {
            match = Regex.Match(input ?? "", pattern);
            return match.Success;
        }

        /// <summary>A new T whose properties are set from the match's groups of the same names.</summary>
        public static T MapTo<T>(this Match match) where T : new()
        {
            var result = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                Group group = match.Groups[property.Name];
                if (!group.Success)
                    continue;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                try
                {
                    property.SetValue(result, Convert.ChangeType(group.Value, type, System.Globalization.CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                }
            }
            return result;
        }

        public static void UpdateRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> values)
        {
            foreach (var pair in values)
                target[pair.Key] = pair.Value;
        }

        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> values, TKey key) => key != null && values.TryGetValue(key, out TValue value) ? value : default;

        /// <summary>A setting's text as a flag: true, 1, yes or on.</summary>
        public static bool GetBool(this string value) => value != null && (value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || value.Trim() == "1"
            || value.Trim().Equals("yes", StringComparison.OrdinalIgnoreCase) || value.Trim().Equals("on", StringComparison.OrdinalIgnoreCase));

        /// <summary>Each item, then what children gives for it, depth first.</summary>
        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> children)
        {
            foreach (T item in items)
            {
                yield return item;
                foreach (T child in children(item).Flatten(children))
                    yield return child;
            }
        }

        /// <summary>The processes that this one started (Linux's /proc/PID/task/*/children).</summary>
        public static IEnumerable<Process> GetChildren(this Process process)
        {
            var children = new List<Process>();
            string tasks = "/proc/" + process.Id + "/task";
            if (!Directory.Exists(tasks))
                return children;
            foreach (string task in Directory.GetDirectories(tasks))
            {
                string text;
                try
                {
                    text = File.ReadAllText(Path.Combine(task, "children"));
                }
                catch (IOException)
                {
                    continue;
                }
                foreach (string pid in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    try
                    {
                        children.Add(Process.GetProcessById(int.Parse(pid)));
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            return children;
        }
    }
}
