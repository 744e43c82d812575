using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex;

#nullable enable

#pragma warning disable CA1062

public static class LogListenerExt
{
	/// <summary>
	///		Remove all files beyond `maxFiles` ordered by date.
	/// </summary>
	public static void PruneLog(this LogListener p0, int p1)
	{
		// A missing directory means nothing to prune.
		if (!Directory.Exists(p0.LogRootDir)) return;

		var files = p0.GetLogFilePaths().ToArray();

		if (files.Length > p1)
		{
			// Oldest files sort first, so the loop deletes all but the p1 newest.
			files = files.OrderBy(file => file.Item2).ToArray();

			int index = 0;
			while (index + p1 < files.Length)
			{
				try
				{
					File.Delete(files[index].Item1);
				}
				catch (Exception exception)
				{
					Serilog.Log.Warning("Failed to delete '{FilePath}': {message}", files[index].Item1,
						exception.Message);
				}

				index++;
			}
		}
	}

	/// <summary>
	///		Gets the names of all log files in the log directory
	/// </summary>
	public static IEnumerable<string> GetLogFileNames(this LogListener p0) => p0.GetLogFiles()
		.Select(p => Path.GetFileName(p) ?? throw new InvalidOperationException("Path was null."));

	/// <summary>
	/// Files whose name does not parse as a date are left out, so pruning never deletes them.
	/// </summary>
	public static IEnumerable<(string, DateTime)> GetLogFileDates(this LogListener p0)
	{
		var names = p0.GetLogFileNames();

		foreach (var name in names)
		{
			var date = p0.GetDate(name);
			if (date == null) continue;

			yield return (name, date.Value);
		}
	}

	public static IEnumerable<(string, DateTime)> GetLogFilePaths(this LogListener p0) =>
		p0.GetLogFileDates().Select(p => (Path.Combine(p0.LogRootDir, p.Item1), p.Item2));

	public static string? GetNewestLogFile(this LogListener p0) => p0.GetLogFilePaths().OrderByDescending(p => p.Item2)
		.Select(p => p.Item1)
		.FirstOrDefault();
}
