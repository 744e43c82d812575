/*
 * Flag set of services; for example, Shell | Exec combines to 3.
 */
using System;

using Rebex.Net.Protocols.Ssh;

using xaaom;

namespace xaaom
{
	[Flags]
	internal enum ServiceFlags
	{
		None = 0,
		Shell = 1,
		Exec = 2,
		Subsystem = 4,
	}
}
