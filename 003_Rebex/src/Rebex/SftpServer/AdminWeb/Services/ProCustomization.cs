// Written from its caller (Controllers/CustomizationController.cs), which no file declares: the Pro edition's customization
// of the admin, the JSON of the data folder's customization.json (or customization.json5, the names the other
// versions read), "{}" when there is none. The controller serves it to a valid Pro licence only.
using System;
using System.IO;
using System.Threading.Tasks;
using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer.AdminWeb
{
	public class ProCustomization
	{
		public string Json { get; private set; }

		public static async Task<ProCustomization> LoadAsync()
		{
			string path = Array.Find(Array.ConvertAll(new[] { "customization.json", "customization.json5" }, name => Path.Combine(AppPaths.DataDirectory, name)), File.Exists);
			return new ProCustomization { Json = path == null ? "{}" : await File.ReadAllTextAsync(path).ConfigureAwait(false) };
		}
	}
}
