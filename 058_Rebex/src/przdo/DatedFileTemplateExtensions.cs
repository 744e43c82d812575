using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using Serilog;

namespace przdo;

public static class DatedFileTemplateExtensions
{
	#region scannning and cleanup

	/// <summary>
	/// Look for files matching given template and remove old ones while keeping specified number of them
	/// </summary>
	public static void Cleanup(this DatedFileTemplate template, int keepCount)
	{
		// Nothing to clean when the directory does not exist.
		if (!Directory.Exists(template.DirectoryPath)) return;

		// get actual files
		var files = template.GetFilePathsWithDates().ToArray();

		// keep only enough files
		if (files.Length > keepCount)
		{
			// purge files with earliest dates
			files = files.OrderBy(file => file.Item2).ToArray();

			// delete oldest
			for (var i = 0; i < files.Length - keepCount; i++)
			{
				// A file that cannot be deleted is logged and skipped, so one failure does not
				// stop removal of the rest.
				try
				{
					File.Delete(files[i].Item1);
				}
				catch (Exception ce)
				{
					Log.Warning(af.av(3932), files[i].Item1, ce.Message);
				}
			}
		}
	}

	/// <summary>
	/// Get names of files in dir matching the template.
	/// </summary>
	public static IEnumerable<string> GetFileNames(this DatedFileTemplate template) =>
		template.EnumerateFiles()
			.Select(it => Path.GetFileName(it) ?? throw new InvalidOperationException(af.av(3856)));

	/// <summary>
	/// Get files in dir. Each file will have a name, and a date parsed from filename.
	/// </summary>
	public static IEnumerable<(string, DateTime)> GetFilesWithDates(this DatedFileTemplate template)
	{
		// Files whose names give no date are left out, so Cleanup never counts or deletes them.
		foreach (string fileName in template.GetFileNames())
		{
			DateTime? date = template.ParseDate(fileName);
			// Only the dated files are returned, keeping the count used by Cleanup to files it can
			// order.
			if (date.HasValue)
				yield return (fileName, date.Value);
		}
	}

	/// <summary>
	/// Get files in dir. Each file will have a full path, and a date parsed from filename.
	/// </summary>
	public static IEnumerable<(string, DateTime)> GetFilePathsWithDates(this DatedFileTemplate template)
		=> template.GetFilesWithDates()
			.Select(n => (Path.Combine(template.DirectoryPath, n.Item1), n.Item2));

	/// <summary>
	/// Find last file from matching
	/// </summary>
	public static string FindLatestFile(this DatedFileTemplate template)
		=> template.GetFilePathsWithDates()
			.OrderByDescending(x => x.Item2)
			.Select(x => x.Item1)
			.FirstOrDefault();

	#endregion
}
