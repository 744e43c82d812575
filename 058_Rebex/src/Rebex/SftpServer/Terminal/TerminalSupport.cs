using System;

namespace Rebex.SftpServer.Terminal;

/// <summary>
/// Whether the Terminal shell type can run here: it needs the Windows pseudoconsole, from Windows 10
/// version 1809 (build 17763) and Windows Server 2019. Written from its callers, the shell section
/// validators; no file declared it.
/// </summary>
public static class TerminalSupport
{
	public static bool IsPseudoConsoleSupported => OperatingSystem.IsWindowsVersionAtLeast(10, 0, 17763);

	public static bool IsAvailable => IsPseudoConsoleSupported;
}
