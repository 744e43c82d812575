// Written from its caller (LocalItem checks a junction point's target under Mono outside Windows).
namespace Rebex.IO.Tracking
{
	internal static class LocalRawItem
	{
		/// <summary>
		/// Returns the path with Windows separators turned into the platform's own.
		/// </summary>
		internal static string ConvertToNativePath(string path)
		{
			return path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
		}
	}
}
