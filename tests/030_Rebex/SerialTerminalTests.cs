using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part030;

/// <summary>
/// 004's serial terminal and 030's VirtualTerminal/Scripting on a virtual null-modem line: Debian's
/// socat joins a pseudo-terminal (the "serial port") to a bash on the far end.
/// </summary>
public class SerialTerminalTests : IDisposable
{
	private readonly string folder;
	private readonly Process socat;
	private readonly string port;

	public SerialTerminalTests()
	{
		folder = Path.Combine(Path.GetTempPath(), "serial-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		port = Path.Combine(folder, "ttyS0");
		var info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " EXEC:\"bash --norc --noprofile -i\",pty,stderr,setsid,ctty,sane")
		{
			UseShellExecute = false,
		};
		info.Environment["PS1"] = "ready$ ";
		info.Environment["TERM"] = "xterm";
		socat = Process.Start(info);
		for (int i = 0; i < 100 && !File.Exists(port); i++)
			Thread.Sleep(50);
	}

	public void Dispose()
	{
		if (!socat.HasExited)
			socat.Kill(true);
		socat.WaitForExit();
		Directory.Delete(folder, true);
	}

	private Scripting Start()
	{
		var scripting = new SerialPortChannel(port, 115200).StartScripting();
		scripting.Prompt = "ready$ ";
		scripting.Timeout = 10000;
		// bash's first prompt may come before or after this command's: read prompts until the one after its output
		scripting.SendCommand("echo st''arted");
		while (!scripting.ReadUntilPrompt().Contains("started"))
		{
		}
		return scripting;
	}

	[Fact]
	public void ACommandRunsAtTheFarEndAndItsOutputComesBackBeforeThePrompt()
	{
		var scripting = Start();
		try
		{
			scripting.SendCommand("echo $((6*7))");
			string response = scripting.ReadUntilPrompt();
			Assert.Contains("42", response);
			Assert.Equal("ready$", scripting.Terminal.Screen.GetLine(scripting.Terminal.Screen.CursorTop));
		}
		finally
		{
			scripting.Close();
		}
	}

	[Fact]
	public void TheScreenFollowsCursorMovesErasingColoursAndScrolling()
	{
		var scripting = Start();
		try
		{
			TerminalScreen screen = scripting.Terminal.Screen;
			// cursor to row 3 column 5, "ab", bold red "C", reset; then a line erased from its middle
			scripting.SendCommand(@"clear; printf '\033[3;5Hab\033[1;31mC\033[0m\033[5;1Hxxxxxxxx\033[5;4H\033[K\033[10;1H'");
			scripting.ReadUntilPrompt();
			Assert.Equal("    abC", screen.GetLine(2));
			TerminalCell c = screen.GetCell(6, 2);
			Assert.Equal('C', c.Character);
			Assert.Equal(TerminalColor.Red, c.ForeColor);
			Assert.True(c.Bold);
			Assert.False(screen.GetCell(5, 2).Bold);
			Assert.Equal("xxx", screen.GetLine(4));
			Assert.Equal(9, screen.CursorTop);

			// 40 lines in a 24-row screen scroll the first ones off into the history
			scripting.SendCommand("clear; for i in $(seq 1 40); do echo line$i; done");
			scripting.ReadUntilPrompt();
			Assert.Equal("line40", screen.GetLine(screen.Rows - 2));
			Assert.True(screen.HistoryLength >= 17);
			Assert.Contains("line1\n", screen.GetText(true));
		}
		finally
		{
			scripting.Close();
		}
	}

	[Fact]
	public void KeysAreSentAsTheirSequences()
	{
		var scripting = Start();
		try
		{
			scripting.SendCommand("read -r k; echo \"<${k:1}>\"");
			scripting.WaitFor(ScriptEvent.FromString("echo"));
			scripting.Send(new Rebex.TerminalEmulation.ConsoleKeyInfo('\0', ConsoleKey.UpArrow, false, false, false));
			scripting.Send(new Rebex.TerminalEmulation.ConsoleKeyInfo('\0', ConsoleKey.F5, false, false, false));
			scripting.Send("\r");
			string response = scripting.ReadUntilPrompt();
			// the far end's line discipline echoes each ESC as ^[
			Assert.Contains("^[[A^[[15~", response);
		}
		finally
		{
			scripting.Close();
		}
	}

	[Fact]
	public void WaitingForARegexMatchesOrTimesOut()
	{
		var scripting = Start();
		try
		{
			scripting.SendCommand("echo code-$((1000+234))");
			ScriptMatchInfo match = scripting.WaitFor(ScriptEvent.FromRegex(@"code-(\d+)"));
			Assert.Equal("code-1234", match.MatchedText);

			scripting.Timeout = 1000;
			var ex = Assert.Throws<TerminalException>(() => scripting.WaitFor(ScriptEvent.FromRegex("never-[0-9]+")));
			Assert.Equal(TerminalExceptionStatus.Timeout, ex.Status);
		}
		finally
		{
			scripting.Close();
		}
	}
}
