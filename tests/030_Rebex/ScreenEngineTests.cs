using Rebex.TerminalEmulation;
using Xunit;

namespace Tests.Part030;

/// <summary>The screen engine (Terminal) under a VirtualTerminal's screen, fed as the channel's reader feeds it.</summary>
public class ScreenEngineTests
{
	[Fact]
	public void LeavingTheAlternateScreenShowsTheMainScreensTextAgain()
	{
		TerminalScreen screen = new VirtualTerminal(40, 10).Screen;
		screen.Write("$ less notes\r\n");
		// a full-screen program enters the alternate screen, draws, and leaves it
		screen.Write("\u001B[?1049h\u001B[H\u001B[2Jpage one\u001B[5;1Hmore");
		Assert.Equal("page one", screen.GetLine(0));
		Assert.Equal("", screen.GetLine(1));
		screen.Write("\u001B[?1049l");
		Assert.Equal("$ less notes", screen.GetLine(0));
		Assert.Equal("", screen.GetLine(4));
		Assert.Equal(1, screen.CursorTop);
		Assert.DoesNotContain("page one", screen.GetText(true));
	}

	[Fact]
	public void ClearingTheHistoryOnTheAlternateScreenKeepsTheMainScreenForLeaving()
	{
		VirtualTerminal terminal = new VirtualTerminal(40, 10);
		TerminalScreen screen = terminal.Screen;
		screen.Write("old line\r\n$ ");
		// what `tput smcup; clear; echo inside-alt; tput rmcup` sends
		screen.Write("\u001B[?1049h\u001B[H\u001B[2J\u001B[3Jinside-alt\r\n");
		screen.Write("\u001B[?1049l");
		Assert.Equal("old line", screen.GetLine(0));
		Assert.Equal("$", screen.GetLine(1));
		Assert.Equal(0, terminal.HistoryLength);
		Assert.DoesNotContain("inside-alt", screen.GetText(true));
	}

	[Fact]
	public void ScrollingTheFullScreenUpPutsTheLinesLeavingTheTopIntoTheHistory()
	{
		VirtualTerminal terminal = new VirtualTerminal(40, 10);
		TerminalScreen screen = terminal.Screen;
		for (int i = 1; i <= 10; i++)
			screen.Write("line" + i + (i < 10 ? "\r\n" : ""));
		screen.Write("\u001B[2S");
		Assert.Equal(2, terminal.HistoryLength);
		Assert.StartsWith("line1\nline2\nline3\n", screen.GetText(true));
		Assert.Equal("line10", screen.GetLine(7));
		Assert.Equal("", screen.GetLine(9));
		Assert.Equal(9, screen.CursorTop);
	}

	[Fact]
	public void TrueColourTakesTheNearestOfThe256ColoursAndReverseSwapsThem()
	{
		TerminalScreen screen = new VirtualTerminal(40, 10).Screen;
		screen.Write("\u001B[38;2;255;0;0;48;2;128;128;128mA\u001B[7mB");
		TerminalCell a = screen.GetCell(0, 0);
		Assert.Equal(196, a.ForeColor);
		Assert.Equal(244, a.BackColor);
		TerminalCell b = screen.GetCell(1, 0);
		Assert.Equal(244, b.ForeColor);
		Assert.Equal(196, b.BackColor);
	}

	[Fact]
	public void DeletingOrScrollingMoreThanHalfTheRowsBlanksEveryRowThatComesIn()
	{
		TerminalScreen screen = new VirtualTerminal(20, 8).Screen;
		screen.Write("R1\r\nR2\r\nR3\r\nR4\r\nR5\r\nR6\r\nR7\r\nR8");
		screen.Write("\u001B[3H\u001B[4M");
		Assert.Equal("R1\nR2\nR7\nR8\n\n\n\n", screen.GetText());
		screen.Write("\u001B[5T");
		Assert.Equal("\n\n\n\n\nR1\nR2\nR7", screen.GetText());
	}

	[Fact]
	public void DeletingOrInsertingMoreThanHalfTheCharactersBlanksEveryCellThatComesIn()
	{
		TerminalScreen screen = new VirtualTerminal(20, 4).Screen;
		screen.Write("abcdefghijklmnopqrst\r\u001B[15P");
		Assert.Equal("pqrst", screen.GetLine(0));
		screen.Write("\r\nabcdefghijklmnopqrst\r\u001B[15@");
		Assert.Equal("               abcde", screen.GetLine(1));
	}

	[Fact]
	public void BackspaceAfterTheLastColumnOfTheBottomRowStepsBack()
	{
		TerminalScreen screen = new VirtualTerminal(20, 4).Screen;
		screen.Write("\u001B[4;1H" + new string('x', 20) + "\bY");
		Assert.Equal(new string('x', 19) + "Y", screen.GetLine(3));
	}
}
