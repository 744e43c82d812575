using System;

namespace Rebex.Net
{
	/// <summary>
	/// Facility represents the type of program/thread/process that is logging the message. This is embedded within the LOG message and the Facility is combined with the Severity.
	/// </summary>
	public enum SyslogFacility : int
	{
		/// <summary>
		/// no facility (a message parsed without a priority); valid only for the server
		/// </summary>
		Undefined = -1,
		/// <summary>
		/// kernel messages
		/// </summary>
		Kernel = 0,
		/// <summary>
		/// user-level messages
		/// </summary>
		User = 1,
		/// <summary>
		/// mail system
		/// </summary>
		Mail = 2,
		/// <summary>
		/// system daemons
		/// </summary>
		System = 3,
		/// <summary>
		/// security/authorization messages
		/// </summary>
		SecurityAuthorization = 4,
		/// <summary>
		/// internally generated messages
		/// </summary>
		Syslog = 5,
		/// <summary>
		/// line printer subsystem
		/// </summary>
		LinePrinter = 6,
		/// <summary>
		/// network news subsystem
		/// </summary>
		NetworkNews = 7,
		/// <summary>
		/// UUCP subsystem
		/// </summary>
		Uucp = 8,
		/// <summary>
		/// clock daemon
		/// </summary>
		Clock = 9,
		/// <summary>
		/// security/authorization messages
		/// </summary>
		SecurityAuthorization2 = 10,
		/// <summary>
		/// ftp daemon
		/// </summary>
		Ftp = 11,
		/// <summary>
		/// NTP subsystem
		/// </summary>
		Ntp = 12,
		/// <summary>
		/// log audit
		/// </summary>
		LogAudit = 13,
		/// <summary>
		/// log alert
		/// </summary>
		LogAlert = 14,
		/// <summary>
		/// clock daemon
		/// </summary>
		Clock2 = 15,
	}

	/// <summary>
	/// The Severity levels are derived from the standard system syslog codes.
	/// </summary>
	public enum SyslogSeverity : int
	{
		/// <summary>
		/// no severity (a message parsed without a priority); valid only for the server
		/// </summary>
		Undefined = -1,
		/// <summary>
		/// System is unusable
		/// </summary>
		Emergency = 0,
		/// <summary>
		/// Action must be taken immediately
		/// </summary>
		Alert = 1,
		/// <summary>
		/// Critical conditions
		/// </summary>
		Critical = 2,
		/// <summary>
		/// Error conditions
		/// </summary>
		Error = 3,
		/// <summary>
		/// Warning conditions
		/// </summary>
		Warning = 4,
		/// <summary>
		/// Normal but signification condition
		/// </summary>
		Notice = 5,
		/// <summary>
		/// Informational messages
		/// </summary>
		Informational = 6,
		/// <summary>
		/// Debug-level messages
		/// </summary>
		Debug = 7,
	}
}
