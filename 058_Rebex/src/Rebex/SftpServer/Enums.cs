/*
 * Declares the value sets for service state, output format, log target, user source, firewall rule
 * state and a process exit code. Several enums are bit flags that can be combined, such as
 * authentication methods, user lookup options, file rights and share access.
 */
using System;

namespace Rebex.SftpServer
{
	public enum ServiceState
	{
		Unknown = 0,
		NotInstalled = 1,
		Stopped = 2,
		StartPending = 3,
		Running = 4,
		StopPending = 5,
	}

	public enum OutputFormat
	{
		Text = 0,
		Yaml = 1,
	}

	public enum LogTarget
	{
		Console = 0,
		File = 1,
		EventLog = 2,
	}

	[Flags]
	public enum AuthenticationMethods
	{
		None = 0,
		Password = 1,
		PublicKey = 2,
		Certificate = 4,
	}

	public enum UserSource
	{
		Local = 0,
		Windows = 1,
		Domain = 2,
	}

	[Flags]
	public enum UserLookupOptions
	{
		None = 0,
		IncludeDisabled = 1,
		IgnoreCase = 2,
	}

	public enum FirewallRuleState
	{
		Unknown = 0,
		Missing = 1,
		Disabled = 2,
		Enabled = 3,
	}

	public enum ProcessExitCode
	{
		AccessDenied = 5,
	}

	[Flags]
	public enum FileAccessRights
	{
		None = 0,
		/// <summary>
		/// With -1 every bit is set, so All contains every other flag, including any added later.
		/// </summary>
		All = -1,
		Read = 1,
		Write = 2,
		Delete = 4,
		List = 8,
	}

	[Flags]
	public enum ShareAccess
	{
		/// <summary>
		/// ReadAll (5) is Read plus bit 4 and WriteAll (10) is Write plus bit 8; those bits have no
		/// names of their own here.
		/// </summary>
		Read = 1,
		ReadAll = 5,
		Write = 2,
		WriteAll = 10,
	}
}
