namespace Rebex.Net.Protocols
{
	// Keys of shell settings.
	internal enum ShellSetting
	{
		/// <summary>
		/// Numbering starts at 1, so default(ShellSetting) names no key.
		/// </summary>
		Shell = 1,
		HostName,
		OsType,
		OsVersion,
		Prompt,
		Banner
	}
}
