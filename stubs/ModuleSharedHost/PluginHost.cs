// Stand-in for the game-server management host that loads the plug-ins of 005, 021, 027 and 037 (not in the repo and
// not to be had): it loads a plug-in as the host would (creates its entry class with the host's services, then calls
// InitAsync and PostInitAsync), calls its web methods and scheduled tasks by name, and runs their RunningTasks on its
// task manager. Licensed features and commercial-usage flags are what a test sets on Instance; no licence is passed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ModuleShared;
using RalneMexagerPlugin;

namespace ModuleSharedHost
{
    public sealed class PluginHost
    {
        public Logger Log { get; } = new Logger();
        public RunningTasksManager Tasks { get; } = new RunningTasksManager();
        public ConfigSerializer Config { get; } = new ConfigSerializer();
        public FeatureManager Features { get; } = new FeatureManager();
        public PluginMessagePusher Messages { get; } = new PluginMessagePusher();
        public InstanceInfo Instance { get; } = new InstanceInfo();
        public PlatformInfo Platform { get; } = new PlatformInfo();
        public VirtualDirectoryService Directories { get; } = new VirtualDirectoryService();

        /// <summary>The instance's application, which the plug-ins are handed.</summary>
        public IApplicationWrapper Application { get; set; }

        public AMPPlugin Plugin { get; private set; }
        public WebMethodsBase WebMethods { get; private set; }

        public PluginHost()
        {
            Features.RegisterFeature<IVirtualDirectoryService>(Directories);
        }

        /// <summary>Creates the plug-in's entry class with the host's services, then initialises it.</summary>
        public async Task<T> LoadAsync<T>() where T : AMPPlugin
        {
            ConstructorInfo constructor = typeof(T).GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var services = new object[] { Log, Config, Platform, Tasks, Features, Application, Messages, Instance };
            object[] args = constructor.GetParameters()
                .Select(p => services.FirstOrDefault(s => s != null && p.ParameterType.IsInstanceOfType(s)) ?? throw new InvalidOperationException("The host has no " + p.ParameterType.Name))
                .ToArray();
            var plugin = (T)constructor.Invoke(args);
            Plugin = plugin;
            WebMethods = await plugin.InitAsync();
            // A module hands the host its own application.
            Application ??= Features.RequestFeature<IApplicationWrapper>();
            await plugin.PostInitAsync();
            return plugin;
        }

        /// <summary>Calls a web method ([JSONMethod]) by name with the arguments given by name; the others take their
        /// defaults. A task's result is awaited.</summary>
        public object CallWebMethod(string name, IDictionary<string, object> args = null)
        {
            MethodInfo method = WebMethods.GetType().GetMethods().Single(m => m.Name == name && m.GetCustomAttribute<JSONMethodAttribute>() != null);
            return Await(method.Invoke(WebMethods, Bind(method, args, null)));
        }

        /// <summary>Runs a scheduled task ([ScheduleableTask]) of the plug-in, or else of the application, by name, as a
        /// trigger would.</summary>
        public object RunScheduledTask(string name, TriggerInfo trigger, IDictionary<string, object> args = null)
        {
            object target = new object[] { Plugin, Application }.First(t => t != null && ScheduledTask(t, name) != null);
            MethodInfo method = ScheduledTask(target, name);
            return Await(method.Invoke(target, Bind(method, args, trigger)));
        }

        /// <summary>The host's minute tick (a timer in the host; here the test's call), handed to an application that
        /// takes one.</summary>
        public void Tick() => (Application as IUpdateInterval)?.Tick(this, EventArgs.Empty);

        private static MethodInfo ScheduledTask(object target, string name) =>
            target.GetType().GetMethods().SingleOrDefault(m => m.Name == name && m.GetCustomAttribute<ScheduleableTaskAttribute>() != null);

        private static object[] Bind(MethodInfo method, IDictionary<string, object> args, TriggerInfo trigger)
        {
            return method.GetParameters().Select(p =>
                p.ParameterType == typeof(TriggerInfo) ? trigger :
                args != null && args.TryGetValue(p.Name, out object value) ? value :
                p.HasDefaultValue ? p.DefaultValue :
                throw new ArgumentException("No value for " + p.Name)).ToArray();
        }

        private static object Await(object result)
        {
            if (result is Task task)
            {
                task.GetAwaiter().GetResult();
                return task.GetType().GetProperty("Result")?.GetValue(task);
            }
            return result;
        }
    }

    /// <summary>The host's named folders (027's IVirtualDirectoryService).</summary>
    public sealed class VirtualDirectoryService : IVirtualDirectoryService
    {
        private readonly Dictionary<string, DirectoryInfo> directories = new Dictionary<string, DirectoryInfo>(StringComparer.OrdinalIgnoreCase);

        public IReadOnlyDictionary<string, DirectoryInfo> Directories => directories;

        public bool ExclusiveMode { get; set; }

        public void RegisterDirectory(string Name, DirectoryInfo BaseDirectory) => directories[Name] = BaseDirectory;

        public void RegisterRange(IEnumerable<KeyValuePair<string, DirectoryInfo>> Values)
        {
            foreach (var pair in Values)
                RegisterDirectory(pair.Key, pair.Value);
        }

        public DirectoryInfo GetDirectory(string Name, string SubDirectory = "") => new DirectoryInfo(Path.Combine(directories[Name].FullName, SubDirectory));

        public FileInfo GetFile(string Name, string FilePath = "") => new FileInfo(Path.Combine(directories[Name].FullName, FilePath));

        public void RemoveDirectory(string Name) => directories.Remove(Name);

        public void RemoveAll() => directories.Clear();
    }

    /// <summary>The instance's application as the host runs it when no module gives one: it starts and stops.</summary>
    public sealed class HostApplication : IApplicationWrapper
    {
        public ApplicationState State { get; private set; } = ApplicationState.Stopped;
        public string BaseDirectory { get; set; }

        public Task<ActionResult> Start()
        {
            State = ApplicationState.Ready;
            return Task.FromResult(ActionResult.Success);
        }

        public void Stop() => State = ApplicationState.Stopped;

        public Task StopAndWaitAsync(int timeoutMilliseconds)
        {
            State = ApplicationState.Stopped;
            return Task.CompletedTask;
        }
    }
}
