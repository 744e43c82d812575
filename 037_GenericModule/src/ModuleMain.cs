using Newtonsoft.Json;
using ModuleShared;
using steamcmdplugin;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
namespace GenericModule
{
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
