/*
 * Bit flags naming log sources: single bits run from 0x1 to 0x400, Verbose is 0x8000, and the
 * combined members OR them together.
 */
using System;

namespace Rebex
{
	[Flags()]
	internal enum LogSourceFlags
	{
		Core = 0x1,
		Command = 0x2,
		Response = 0x4,
		State = 0x8,
		Data = 0x10,
		Tls = 0x20,
		Ssh = 0x40,
		Proxy = 0x80,
		Dns = 0x100,
		Http = 0x200,
		Property = 0x400,
		Verbose = 0x8000,
		CoreTls = Core | Tls,
		CoreSsh = Core | Ssh,
		CoreSecure = Core | Tls | Ssh,
		CoreSshProxy = Core | Ssh | Proxy,
		Details = Response | State | Data | Property
	}
}
