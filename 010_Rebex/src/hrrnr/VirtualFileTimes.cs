/*
 * Reads and writes the creation, last-access and last-write times of entries in a virtual file
 * system held in a static field. Every getter and setter first validates the path with CheckPath,
 * checks it with fileSystem.btbtp, then fetches the item with wbyat. Reads fall back to
 * DefaultFileTime when the check fails or no item comes back, while writes throw
 * FileNotFoundException. The Utc getters return the stored value as is and the others apply
 * ToLocalTime; the Utc setters forward to the plain setters, which convert to universal time.
 */
using System;
using System.IO;

namespace hrrnr;

internal static class VirtualFileTimes
{
	public const string UnsupportedPathMessage = "The path '{0}' is not supported. Expected path in format: 'virtual_drive_name:/myDir_1/myDir_2/myDir_n/myFile.ext'.\r\nThe 'virtual_drive_name' part of the path can be obtained using the call: 'myVfsProvider.GetRootVDirectoryInfo().FullName'.";

	public static readonly DateTime DefaultFileTime;

	private static readonly ceghv fileSystem;

	public static readonly viyzk SharedInstance;

	static VirtualFileTimes()
	{
		// The FILETIME zero point as a UTC DateTime, returned by reads when no item is found.
		DefaultFileTime = DateTime.FromFileTimeUtc(0L);
		fileSystem = fwetu.zgkfo;
		SharedInstance = new viyzk();
	}

	public static void CheckPath(string path)
	{
		if (path == null)
		{
			ThrowNullPath();
		}
		// A whitespace-only path such as "   " counts as empty and throws ArgumentException, not
		// the unsupported-path error.
		if (path.Trim().Equals(string.Empty))
		{
			ThrowEmptyPath();
		}
		if (!gvbws.kenie(path))
		{
			ThrowUnsupportedPath(path);
		}
	}

	public static DateTime GetCreationTime(string path)
	{
		return GetTime(path, item => item.frcek.hpsop).ToLocalTime();
	}

	public static DateTime GetCreationTimeUtc(string path)
	{
		return GetTime(path, item => item.frcek.hpsop);
	}

	public static DateTime GetLastAccessTime(string path)
	{
		return GetTime(path, item => item.frcek.wvqfy).ToLocalTime();
	}

	public static DateTime GetLastAccessTimeUtc(string path)
	{
		return GetTime(path, item => item.frcek.wvqfy);
	}

	public static DateTime GetLastWriteTime(string path)
	{
		return GetTime(path, item => item.frcek.ubvze).ToLocalTime();
	}

	public static DateTime GetLastWriteTimeUtc(string path)
	{
		return GetTime(path, item => item.frcek.ubvze);
	}

	public static void SetCreationTime(string path, DateTime time)
	{
		SetTime(path, item => item.bdoah(item.frcek.vkaqu(time.ToUniversalTime())));
	}

	public static void SetCreationTimeUtc(string path, DateTime time)
	{
		// Unspecified kind is relabelled as UTC so the ToUniversalTime call in SetCreationTime
		// leaves it unshifted; Local or Utc values pass through unchanged.
		SetCreationTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
	}

	public static void SetLastAccessTime(string path, DateTime time)
	{
		SetTime(path, item => item.bdoah(item.frcek.hmlik(time.ToUniversalTime())));
	}

	public static void SetLastAccessTimeUtc(string path, DateTime time)
	{
		SetLastAccessTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
	}

	public static void SetLastWriteTime(string path, DateTime time)
	{
		SetTime(path, item => item.bdoah(item.frcek.bhzez(time.ToUniversalTime())));
	}

	public static void SetLastWriteTimeUtc(string path, DateTime time)
	{
		SetLastWriteTime(path, time.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(time, DateTimeKind.Utc) : time);
	}

	/// <summary>
	/// The getter selects which of the item's frcek times to return.
	/// </summary>
	private static DateTime GetTime(string path, Func<mudpz, DateTime> getter)
	{
		CheckPath(path);
		if (!fileSystem.btbtp(path))
		{
			return DefaultFileTime;
		}
		mudpz item = fileSystem.wbyat(path);
		if (item != null)
		{
			return getter(item);
		}
		return DefaultFileTime;
	}

	private static void SetTime(string path, Action<mudpz> setter)
	{
		CheckPath(path);
		if (!fileSystem.btbtp(path))
		{
			throw new FileNotFoundException(zkefx.jjson(k.z(18910), path));
		}
		mudpz item = fileSystem.wbyat(path);
		// Unlike GetTime, this does not check the item for null before calling the setter.
		setter(item);
	}

	private static void ThrowEmptyPath()
	{
		throw new ArgumentException(k.z(18822));
	}

	private static void ThrowNullPath()
	{
		throw new ArgumentNullException(k.z(18822));
	}

	private static void ThrowUnsupportedPath(string path)
	{
		throw new NotSupportedException(zkefx.jjson(k.z(18827), path));
	}
}
