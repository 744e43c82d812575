/*
 * Holds the web-facing side of the module. ConfigImportResult collects what importing one config
 * file did, and WebMethods exposes JSON methods that hand each request to ModuleMain. Import,
 * reload and server-info calls go straight through. The two refresh methods look up a setting
 * spec, replace its choices in memory, then push an "enumrefresh" message with the new list.
 */
using Newtonsoft.Json;
using ModuleShared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace GenericModule
{
	/// <summary>
	/// A setting name ends up in at most one of Imported and NotImported: AddImported removes it
	/// from NotImported, and AddNotImported skips names already imported. Every list ignores
	/// duplicates.
	/// </summary>
	public class ConfigImportResult
	{
		public IDictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();
		public List<string> Imported { get; } = new List<string>();
		public List<string> NotImported { get; } = new List<string>();
		public List<string> Unrecognised { get; } = new List<string>();
		public List<string> Rejected { get; } = new List<string>();

		internal void AddImported(string name)
		{
			NotImported.Remove(name);
			if (!Imported.Contains(name))
				Imported.Add(name);
		}
		internal void AddNotImported(string name)
		{
			if (!Imported.Contains(name) && !NotImported.Contains(name))
				NotImported.Add(name);
		}
		/// <summary>
		/// Keys found in the file that no manifest setting writes.
		/// </summary>
		internal void AddUnrecognised(string key)
		{
			if (!Unrecognised.Contains(key))
				Unrecognised.Add(key);
		}
		/// <summary>
		/// Holds file names, not settings: a file lands here when it can't be read or its type
		/// isn't supported.
		/// </summary>
		internal void AddRejected(string name)
		{
			if (!Rejected.Contains(name))
				Rejected.Add(name);
		}
	}

	internal class WebMethods : WebMethodsBase, ICustomUserActions
	{
		public enum GenericConfigPermissions
		{
			ImportConfig,
			[Description("Development: Reloads this module's configuration from disk and re-applies message handlers.")]
			ReloadGenericConfig,
		}

		private readonly ModuleMain module;

		public WebMethods(ModuleMain module)
		{
			this.module = module;
		}

		/// <summary>
		/// Configured user actions (key = action id, value = text).
		/// </summary>
		public Dictionary<string, string> CustomActions =>
			module.Settings.Console.UserActions.ToDictionary(kvp => kvp.Value, kvp => kvp.Key);


		/// <summary>
		/// Imports a config file.
		/// </summary>
		[JSONMethod]
		[RequiresPermissions(GenericConfigPermissions.ImportConfig)]
		public ConfigImportResult ImportConfig(string filename)
		{
			var result = new ConfigImportResult();
			// A null type picks the format from the extension. For example, "server.ini" is read
			// as ini and "game.cfg" as kvp. "a.xml" makes Read throw NotSupportedException, so the
			// file lands in Rejected.
			result.Settings = module.ImportMetaconfigs(filename, null, result);
			return result;
		}

		[JSONMethod]
		[RequiresPermissions(GenericConfigPermissions.ReloadGenericConfig)]
		public void ReloadGenericConfig()
		{
			// This rereads the manifest files, so choices set by the refresh methods below are
			// replaced by the manifest's own.
			module.ReloadConfig();
		}

		[JSONMethod]
		public void RequestServerInfo()
		{
			module.app.NotifyServerInfoChanged();
		}

		// Refreshes a setting's remote options (e.g. a resource id's version list) on request.
		[JSONMethod]
		public async Task<ActionResult> RefreshRemoteOptions(string fieldName)
		{
			var spec = module.DynamicSettingSpecs?.FirstOrDefault(s => s.FieldName == fieldName && s.RemoteOptionSource is not null);
			if (spec is null)
				return ActionResult.FailureReason($"No remote option source found for '{fieldName}'.");

			try
			{
				// The new choices live only on the shared in-memory spec; nothing writes them back
				// to the manifest.
				spec.EnumValues = await module.FetchRemoteOptionsAsync(spec.RemoteOptionSource!, spec.FieldName);
				module.Messages.Push("enumrefresh", new
				{
					Id = $"Meta.GenericModule.{fieldName}",
					Values = spec.EnumValues,
				}, 5, null, "Core");
				return ActionResult.Success;
			}
			catch (Exception ex)
			{
				module.log.Warning($"RefreshRemoteOptions failed for '{fieldName}': {ex.Message}");
				return ActionResult.FailureReason($"Fetch failed: {ex.Message}");
			}
		}

		[JSONMethod]
		public ActionResult RefreshToolDiscovery(string fieldName)
		{
			var spec = module.DynamicSettingSpecs?.FirstOrDefault(s => s.FieldName == fieldName && s.ToolDiscovery is not null);
			if (spec is null)
				return ActionResult.FailureReason($"No tool discovery setting found for '{fieldName}'.");

			try
			{
				// Each choice is a full path keyed by itself. With PATH "/usr/bin:/bin" and tool
				// "java", there is one entry for each folder where that file exists.
				spec.EnumValues = module.DiscoverToolInstallations(spec.ToolDiscovery!, spec.FieldName);
				module.Messages.Push("enumrefresh", new
				{
					Id = $"Meta.GenericModule.{fieldName}",
					Values = spec.EnumValues,
				}, 5, null, "Core");
				return ActionResult.Success;
			}
			catch (Exception ex)
			{
				module.log.Warning($"RefreshToolDiscovery failed for '{fieldName}': {ex.Message}");
				return ActionResult.FailureReason($"Discovery failed: {ex.Message}");
			}
		}
	}
}
