// Written from its callers (002's start, Pki.SafeHostKeyCandidates, przdo.HostKeyGenerator, zalbenor.HostKeyHelper):
// they call it before making host keys. No file of the project holds a plugin to register (no registration
// API of the built crypto classes takes one), so the registration is empty.
namespace Rebex.SftpServer
{
	/// <summary>
	/// Registers the server's plugins; callers run it before they create host keys.
	/// </summary>
	public static class PluginRegistration
	{
		/// <summary>
		/// Registers the plugins. Safe to call more than once.
		/// </summary>
		public static void RegisterPlugins()
		{
		}
	}
}
