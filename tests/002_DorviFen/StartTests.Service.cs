using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using DorviFen;
using Rebex.CmdParse;
using Rebex.CmdParse.Errors;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part002;

public partial class StartTests
{
	// The svc verbs work on the Windows service control manager; elsewhere its calls refuse
	// (System.ServiceProcess, the DasMulli.Win32.ServiceUtils stand-in) and the verb ends with that error.
	[Fact]
	public void ServiceStopOffWindowsSaysItNeedsWindows()
	{
		if (OperatingSystem.IsWindows())
			return;

		var error = Record.Exception(() => Run("svc", "stop"));

		while (error is AggregateException && error.InnerException != null)
			error = error.InnerException;
		Assert.IsType<PlatformNotSupportedException>(error);
		Assert.Equal(ExitCode.GeneralError, ErrorHandler.Handle(error));
	}
}
