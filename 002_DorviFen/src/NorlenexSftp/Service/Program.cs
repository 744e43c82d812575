/*
 * Reads an aliases file into a name-to-command dictionary, one name=command entry per line, after
 * unescaping the path and logging a missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Serilog;

namespace NorlenexSftp.Service
{
	public static class Program
	{
        public static IDictionary<string, string> LoadAliases(string filePath)
		{
			filePath = Menu.UnescapeString(filePath);
			if (!File.Exists(filePath))
				throw ExceptionLogger.Log(
					new FileNotFoundException("Aliases file not found."),
					"Aliases file not found by specified filename {FilePath}. Add or update the {SettingName} environment variable or app setting.",
					new object[] { filePath, "ALIASES_FILENAME" });

			return File.ReadAllLines(filePath)
				.Select(s =>
				{
					var str = s?.Trim() ?? throw new ArgumentNullException(nameof(s));
					if (str == "" || str.StartsWith("#"))
						return (null, null);

					// Only the first = splits the line: `ls=cmd /c dir $*` maps ls to `cmd /c dir
					// $*`. An index of -1 (no =) or 0 (empty name) skips the line, and a repeated
					// name makes ToDictionary throw.
					var idx = str.IndexOf("=", StringComparison.InvariantCulture);

					if (idx <= 0)
					{
						Log.Error("Ignoring alias definition without name or command: {Alias}", str);
						return (null, null);
					}

					return (str.Substring(0, idx), str.Substring(idx + 1));
				})
				.Where(t => t.Item1 != null)
				.ToDictionary(t => t.Item1, t => t.Item2);
		}
	}
}
