using Newtonsoft.Json;
using ModuleShared;
using steamcmdplugin;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
namespace GenericModule
{
	/// <summary>
	/// The generic module: the host creates it with its services, and InitAsync loads its settings, its
	/// settings manifest and its config files' manifest, and makes its application (GenericApp).
	/// </summary>
	public class ModuleMain : AMPPlugin
	{
		internal readonly ILogger log;
		internal readonly IPlatformInfo platform;
		internal readonly IAMPInstanceInfo Info;
		internal readonly IRunningTasksManager taskManager;
		internal readonly IPluginMessagePusher Messages;
		private readonly IConfigSerializer config;
		private readonly IFeatureManager features;

		public ModuleMain(ILogger log, IConfigSerializer config, IPlatformInfo platform, IRunningTasksManager taskManager, IFeatureManager features, IPluginMessagePusher messages, IAMPInstanceInfo info)
		{
			this.log = log;
			this.config = config;
			this.platform = platform;
			this.taskManager = taskManager;
			this.features = features;
			Messages = messages;
			Info = info;
		}

		public GenericModuleConfig Settings { get; private set; }

		/// <summary>The application's settings by field name (App.AppSettings, which the templates read).</summary>
		internal IDictionary<string, string> Backing => Settings.App.AppSettings;

		/// <summary>The application's settings, as the settings manifest (Meta.ConfigManifest) lists them.</summary>
		internal List<DynamicSettingSpec> DynamicSettingSpecs { get; private set; }

		/// <summary>The application's own config files, as Meta.MetaConfigManifest lists them.</summary>
		internal List<MetaConfigFile> MetaConfigFiles { get; private set; } = new List<MetaConfigFile>();

		internal Steamcmdhelper Steam { get; private set; }

		public GenericApp app { get; private set; }

		public override Task<WebMethodsBase> InitAsync()
		{
			Settings = config.Load<GenericModuleConfig>();
			LoadManifests();
			Steam = new Steamcmdhelper(platform, Info, taskManager, log, Messages, config.Load<SteamCMDSettings>())
			{
				WorkingDirectory = Path.GetFullPath(Settings.App.RootDir),
			};
			app = new GenericApp(this);
			Steam.UpdateProgressChange += app.ProgressChange;
			features.RegisterFeature<IApplicationWrapper>(app);
			return Task.FromResult<WebMethodsBase>(new WebMethods(this));
		}

		public override async Task PostInitAsync()
		{
			await app.MigrateBackupExclusionFilesAsync();
			ImportMetaconfigs();
		}

		private string InstanceFile(string name) => Path.Combine(Info.InstanceDirectory ?? "", name);

		private void LoadManifests()
		{
			string specs = InstanceFile(Settings.Meta.ConfigManifest);
			DynamicSettingSpecs = File.Exists(specs) ? JsonConvert.DeserializeObject<List<DynamicSettingSpec>>(File.ReadAllText(specs)) : new List<DynamicSettingSpec>();
			string files = string.IsNullOrWhiteSpace(Settings.Meta.MetaConfigManifest) ? null : InstanceFile(Settings.Meta.MetaConfigManifest);
			MetaConfigFiles = files != null && File.Exists(files) ? JsonConvert.DeserializeObject<List<MetaConfigFile>>(File.ReadAllText(files)) : new List<MetaConfigFile>();
		}

		/// <summary>Saves the settings through the host.</summary>
		internal void SaveChanges() => config.Save(Settings);

		/// <summary>Reads the settings and manifests again and sets the application's console handlers up anew.</summary>
		internal void ReloadConfig()
		{
			Settings = config.Load<GenericModuleConfig>();
			LoadManifests();
			app.SetupHandlers();
		}

		/// <summary>Points the SteamCMD helper back at the application of the first SteamCMD update stage (a stage of
		/// another app may have pointed it elsewhere), for its update checks.</summary>
		internal void SetCurrentApp()
		{
			var source = Settings.App.UpdateSources.Find(s => s.UpdateSource == GenericModuleConfig.UpdateSteps.SteamCMD);
			if (Steam == null || source == null || !int.TryParse(source.UpdateSourceData, out int appId))
				return;
			Steam.CurrentApp = new Steamcmdhelper.AppInfo
			{
				ID = appId,
				ClientAppID = int.TryParse(source.UpdateSourceArgs, out int clientAppId) ? clientAppId : appId,
				Server = Settings.App.DisplayName,
				SteamCMD = true,
				AnonymousLogin = Settings.App.SteamUpdateAnonymousLogin != GenericModuleConfig.SteamUpdateAnonymousLogin.False,
				WorkshopLogin = Settings.App.SteamUpdateAnonymousLogin != GenericModuleConfig.SteamUpdateAnonymousLogin.True,
				Depots = GetSteamDepots(source),
				BetaTag = Settings.App.GetTemplatedValue(source.UpdateSourceVersion, platform.OS) ?? "",
			};
		}

		/// <summary>The depots a SteamCMD stage names in its items (separated by commas or spaces).</summary>
		internal List<string> GetSteamDepots(GenericModuleConfig.UpdateSourceInfo source) =>
			(source.UpdateSourceItems ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();

		/// <summary>A setting's choices from a URL: a JSON array of values, or an object of value -> name.</summary>
		internal async Task<Dictionary<string, string>> FetchRemoteOptionsAsync(string source, string fieldName)
		{
			using var client = new HttpClient();
			JToken options = JToken.Parse(await client.GetStringAsync(source));
			return options is JObject named
				? named.Properties().ToDictionary(p => p.Name, p => p.Value.ToString())
				: options.Values<string>().ToDictionary(v => v, v => v);
		}

		/// <summary>A setting's choices from the installations of a tool: each PATH folder that holds it.</summary>
		internal Dictionary<string, string> DiscoverToolInstallations(string tool, string fieldName) =>
			(Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
				.Select(dir => Path.Combine(dir, tool)).Where(File.Exists).Distinct().ToDictionary(p => p, p => p);

		/// <summary>Reads each of the application's config files into the settings.</summary>
		internal void ImportMetaconfigs()
		{
			foreach (var file in MetaConfigFiles)
			{
				string path = Path.Combine(app.BaseDirectory, file.ConfigFile);
				if (File.Exists(path))
					ImportMetaconfigs(path, file.ConfigType, null);
			}
		}

		/// <summary>
		/// Reads a config file (its type given, or found from its name) into the settings: each key that a setting
		/// of the manifest writes (its ParamFieldName) sets that setting; the settings read are returned.
		/// </summary>
		internal IDictionary<string, string> ImportMetaconfigs(string filename, string type, ConfigImportResult result)
		{
			var imported = new Dictionary<string, string>();
			Dictionary<string, string> values;
			try
			{
				values = MetaConfigFormat.Read(File.ReadAllText(filename), MetaConfigFormat.TypeOf(filename, type));
			}
			catch (Exception ex) when (ex is IOException or NotSupportedException or JsonException or UnauthorizedAccessException)
			{
				log.Warning($"Could not import {filename}: {ex.Message}");
				result?.AddRejected(Path.GetFileName(filename));
				return imported;
			}
			foreach (var pair in values)
			{
				var spec = DynamicSettingSpecs.FirstOrDefault(s => s.ParamFieldName == pair.Key && !s.IncludeInCommandLine);
				if (spec == null)
				{
					result?.AddUnrecognised(pair.Key);
					continue;
				}
				Backing[spec.FieldName] = imported[spec.FieldName] = pair.Value;
				result?.AddImported(spec.FieldName);
			}
			foreach (var spec in DynamicSettingSpecs.Where(s => !s.IncludeInCommandLine && !imported.ContainsKey(s.FieldName)))
				result?.AddNotImported(spec.FieldName);
			return imported;
		}

		/// <summary>Writes the settings into each of the application's config files (keys kept, values replaced, the
		/// settings that a file lacks added).</summary>
		internal void WriteMetaconfigs()
		{
			var settings = DynamicSettingSpecs.Where(s => !s.IncludeInCommandLine && !string.IsNullOrEmpty(s.ParamFieldName) && Backing.ContainsKey(s.FieldName))
				.ToDictionary(s => s.ParamFieldName, s => Backing[s.FieldName]);
			foreach (var file in MetaConfigFiles)
			{
				string path = Path.Combine(app.BaseDirectory, file.ConfigFile);
				string type = MetaConfigFormat.TypeOf(path, file.ConfigType);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				File.WriteAllText(path, MetaConfigFormat.Write(File.Exists(path) ? File.ReadAllText(path) : "", type, settings));
			}
		}
	}

	/// <summary>One of the application's config files, as the config files' manifest lists it.</summary>
	public class MetaConfigFile
	{
		public string ConfigFile { get; set; }
		public string ConfigType { get; set; } = MetaConfigType.auto;
	}

	/// <summary>Reads and writes the keys and values of the config files: ini, kvp (key=value lines) and flat json.</summary>
	internal static class MetaConfigFormat
	{
		private static readonly Regex KeyValueLine = new Regex(@"^\s*(?<key>[^=\[;#]+?)\s*=\s*(?<value>.*?)\s*$");

		internal static string TypeOf(string filename, string type)
		{
			if (!string.IsNullOrEmpty(type) && type != MetaConfigType.auto)
				return type;
			return Path.GetExtension(filename).ToLowerInvariant() switch
			{
				".ini" => MetaConfigType.ini,
				".json" => MetaConfigType.json,
				".xml" => MetaConfigType.xml,
				_ => MetaConfigType.kvp,
			};
		}

		internal static Dictionary<string, string> Read(string text, string type)
		{
			switch (type)
			{
				case MetaConfigType.ini:
				case MetaConfigType.kvp:
					var values = new Dictionary<string, string>();
					foreach (string line in text.Split('\n'))
					{
						var match = KeyValueLine.Match(line);
						if (match.Success)
							values[match.Groups["key"].Value] = match.Groups["value"].Value;
					}
					return values;
				case MetaConfigType.json:
				case MetaConfigType.jsonkvp:
					return JObject.Parse(text).Properties().Where(p => p.Value is JValue).ToDictionary(p => p.Name, p => ((JValue)p.Value).Value?.ToString());
				default:
					throw new NotSupportedException($"Config files of type {type} are not read by this module.");
			}
		}

		internal static string Write(string text, string type, IDictionary<string, string> settings)
		{
			switch (type)
			{
				case MetaConfigType.ini:
				case MetaConfigType.kvp:
					var lines = text.Length == 0 ? new List<string>() : text.TrimEnd('\n').Split('\n').ToList();
					var written = new HashSet<string>();
					for (int i = 0; i < lines.Count; i++)
					{
						var match = KeyValueLine.Match(lines[i]);
						if (match.Success && settings.TryGetValue(match.Groups["key"].Value, out string value))
						{
							lines[i] = match.Groups["key"].Value + "=" + value;
							written.Add(match.Groups["key"].Value);
						}
					}
					lines.AddRange(settings.Where(s => !written.Contains(s.Key)).Select(s => s.Key + "=" + s.Value));
					return string.Join("\n", lines) + "\n";
				case MetaConfigType.json:
				case MetaConfigType.jsonkvp:
					var json = text.Trim().Length == 0 ? new JObject() : JObject.Parse(text);
					foreach (var setting in settings)
					{
						JTokenType kind = json[setting.Key]?.Type ?? JTokenType.String;
						json[setting.Key] = kind == JTokenType.Integer && long.TryParse(setting.Value, out long number) ? new JValue(number)
							: kind == JTokenType.Float && double.TryParse(setting.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double real) ? new JValue(real)
							: kind == JTokenType.Boolean ? new JValue(setting.Value.GetBool())
							: new JValue(setting.Value);
					}
					return json.ToString(Formatting.Indented);
				default:
					throw new NotSupportedException($"Config files of type {type} are not written by this module.");
			}
		}
	}

	/// <summary>
	/// String names for config formats; values are lowercase and compared as plain strings.
	/// </summary>
	public static class MetaConfigType
	{
		public const string auto = "auto";
		public const string ini = "ini";
		public const string kvp = "kvp";
		public const string json = "json";
		public const string jsonkvp = "jsonkvp";
		public const string xml = "xml";
		public const string template = "template";
	}
	/// <summary>
	/// Updates an instance from one update source.
	/// </summary>
	internal interface IUpdateProvider
	{
		/// <summary>
		/// Returns null when the source starts no task.
		/// </summary>
		RunningTask? Update(IDictionary<string, string> settingBacking, GenericModuleConfig settings);
	}
	internal static class NativeMethods
	{
		[DllImport("kernel32.dll", EntryPoint = "CreateSymbolicLinkW", CharSet = CharSet.Unicode)]
		public static extern int CreateSymbolicLink(string lpSymlinkFileName, string lpTargetFileName, int dwFlags);
	}
}
