using AppPaths = mhtpo.AppPaths;
using Path = System.IO.Path;

namespace Rebex.SftpServer;

/// <summary>
/// Folders the server looks in by default; written from its callers (VerbParser shows the verbs' man pages from here).
/// </summary>
public static class PathUtils
{
	/// <summary>
	/// The man pages (one <c>.md</c> file per verb) lie beside the program.
	/// </summary>
	public static string ManPageFolder => Path.Combine(AppPaths.AppDirectory, "man");
}
