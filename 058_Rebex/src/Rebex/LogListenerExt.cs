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
	public static void PruneLog(this LogListener listener, int maxFiles)
	{
		// A missing directory means nothing to prune.
		if (!Directory.Exists(listener.LogRootDir)) return;

		var files = listener.GetLogFilePaths().ToArray();

		if (files.Length > maxFiles)
		{
			// Oldest files sort first, so the loop deletes all but the maxFiles newest.
			files = files.OrderBy(file => file.Item2).ToArray();

			int index = 0;
			while (index + maxFiles < files.Length)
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
	public static IEnumerable<string> GetLogFileNames(this LogListener listener) => listener.GetLogFiles()
		.Select(p => Path.GetFileName(p) ?? throw new InvalidOperationException("Path was null."));

	/// <summary>
	/// Files whose name does not parse as a date are left out, so pruning never deletes them.
	/// </summary>
	public static IEnumerable<(string, DateTime)> GetLogFileDates(this LogListener listener)
	{
		var names = listener.GetLogFileNames();

		foreach (var name in names)
		{
			var date = listener.GetDate(name);
			if (date == null) continue;

			yield return (name, date.Value);
		}
	}

	public static IEnumerable<(string, DateTime)> GetLogFilePaths(this LogListener listener) =>
		listener.GetLogFileDates().Select(p => (Path.Combine(listener.LogRootDir, p.Item1), p.Item2));

	public static string? GetNewestLogFile(this LogListener listener) => listener.GetLogFilePaths().OrderByDescending(p => p.Item2)
		.Select(p => p.Item1)
		.FirstOrDefault();
}
