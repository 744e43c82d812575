using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer;

/// <summary>
/// Folders and files the server looks in by default; written from its callers (VerbParser shows the verbs' man pages
/// from here; the server configuration takes its host key files and log paths from here).
/// </summary>
public static class PathUtils
{
	/// <summary>
	/// The man pages (one <c>.md</c> file per verb) lie beside the program.
	/// </summary>
	public static string ManPageFolder => System.IO.Path.Combine(AppPaths.AppDirectory, "man");

	/// <summary>
	/// The server's two host keys (RSA and Ed25519), kept in the data directory.
	/// </summary>
	public static string PrimaryHostKeyFile => System.IO.Path.Combine(AppPaths.DataDirectory, "host-rsa.key");

	public static string SecondaryHostKeyFile => System.IO.Path.Combine(AppPaths.DataDirectory, "host-ed25519.key");

	/// <summary>
	/// A relative path (of a log file, for instance) is taken from the data directory; a rooted path stays as given.
	/// </summary>
	public static string GetFullPath(string path) => AppPaths.ResolvePath(AppPaths.DataDirectory, path);
}
