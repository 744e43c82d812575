using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Part025;

/// <summary>
/// The Windows Forms terminal control (net48, 025_xaaom/TerminalControl.csproj) on the example's form, run under
/// Debian's mono in Xvfb: the test builds nothing; it runs 025_xaaom/example's TerminalExample.exe, built by the
/// README's build command, and reads what it writes (the screen's text and a PNG of the screen).
/// </summary>
public class TerminalControlTests : IDisposable
{
	private readonly string folder;

	public TerminalControlTests()
	{
		folder = Path.Combine(Path.GetTempPath(), "tc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	// the tree holding this file (the tests may run from a copy of their build elsewhere)
	private static string FindExample([CallerFilePath] string source = null)
	{
		string dir = Path.GetDirectoryName(source);
		while (dir != null && !File.Exists(Path.Combine(dir, "DorviFen.sln")))
			dir = Path.GetDirectoryName(dir);
		Assert.NotNull(dir);
		string found = null;
		foreach (string configuration in new[] { "Debug", "Release" })
		{
			string exe = Path.Combine(dir, "025_xaaom", "example", "bin", configuration, "net48", "TerminalExample.exe");
			if (File.Exists(exe) && (found == null || File.GetLastWriteTimeUtc(exe) > File.GetLastWriteTimeUtc(found)))
				found = exe;
		}
		Assert.True(found != null, "TerminalExample.exe not built: dotnet build 025_xaaom/example/TerminalExample.csproj");
		return found;
	}

	// runs the example bound to a program on a pseudo-terminal, with xdotool typing keys into its window when
	// keys are given; returns what it wrote to the console
	private string RunExample(string script, string image, string keys = null)
	{
		string scriptPath = Path.Combine(folder, "far-end.sh");
		File.WriteAllText(scriptPath, script);
		var info = new ProcessStartInfo("xvfb-run")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		string run = "mono \"$0\" \"exec:sh $1\" \"$2\"";
		if (keys != null)
			run += " & xdotool search --sync --name Terminal windowfocus --sync " + keys + "; wait";
		foreach (string argument in new[] { "-a", "sh", "-c", run, FindExample(), scriptPath, image })
			info.ArgumentList.Add(argument);
		// xvfb-run now and then fails to bring up its X server under load and ends at once with nothing written:
		// then it is run again
		string output = "", errors = "";
		for (int attempt = 0; attempt < 3 && output.Length == 0; attempt++)
		{
			using Process process = Process.Start(info);
			var errorsRead = process.StandardError.ReadToEndAsync();
			output = process.StandardOutput.ReadToEnd();
			Assert.True(process.WaitForExit(60000), "the example did not close");
			errors += errorsRead.Result;
		}
		Assert.True(output.Length > 0, errors);
		return output;
	}

	[Fact]
	public void TheControlShowsWhatTheOtherEndWritesInItsColoursAndSavesItAsAPngOfItsCells()
	{
		string image = Path.Combine(folder, "screen.png");
		string output = RunExample("printf 'plain \\033[1;31mred\\033[0m\\n\\033[44mblue\\033[0m\\n'\nsleep 10\n", image);

		Assert.Contains("plain red\nblue", output.Replace("\r", ""));
		Match cell = Regex.Match(output, @"cell (\d+)x(\d+)");
		Assert.True(cell.Success, output);
		int cellWidth = int.Parse(cell.Groups[1].Value);
		int cellHeight = int.Parse(cell.Groups[2].Value);

		Rgba png = Rgba.Read(image);
		Assert.Equal(80 * cellWidth, png.Width);
		Assert.Equal(25 * cellHeight, png.Height);
		// "red" (columns 6-8 of row 0) is drawn in red on black; "blue" (row 1) stands on a blue background
		Assert.True(png.Any(6 * cellWidth, 0, 3 * cellWidth, cellHeight, (r, g, b) => r > 150 && g < 60 && b < 60));
		Assert.True(png.Any(0, cellHeight, 4 * cellWidth, cellHeight, (r, g, b) => b > 200 && r < 60 && g < 60));
		Assert.False(png.Any(0, 3 * cellHeight, 80 * cellWidth, cellHeight, (r, g, b) => r + g + b > 0));
	}

	[Fact]
	public void KeysTypedIntoTheControlReachTheOtherEndAsTheirSequences()
	{
		// the far end is bash: the typed command runs, and Up (ESC [ A) recalls it from bash's history
		string output = RunExample("PS1='ready$ ' exec bash --norc --noprofile -i\n", Path.Combine(folder, "screen.png"),
			"type 'echo $((6*7))'; xdotool key Return Up");

		string[] lines = output.Replace("\r", "").Split('\n');
		int typed = Array.IndexOf(lines, "ready$ echo $((6*7))");
		Assert.True(typed >= 0, output);
		Assert.Equal("42", lines[typed + 1]);
		Assert.Equal("ready$ echo $((6*7))", lines[typed + 2]);
	}

	/// <summary>The pixels of an 8-bit RGBA PNG (what GDI+ saves a 32-bit bitmap as).</summary>
	private sealed class Rgba
	{
		public int Width, Height;
		private byte[] pixels;

		public static Rgba Read(string path)
		{
			byte[] file = File.ReadAllBytes(path);
			var png = new Rgba();
			var data = new MemoryStream();
			for (int at = 8; at < file.Length;)
			{
				int length = file[at] << 24 | file[at + 1] << 16 | file[at + 2] << 8 | file[at + 3];
				string type = System.Text.Encoding.ASCII.GetString(file, at + 4, 4);
				if (type == "IHDR")
				{
					png.Width = file[at + 8] << 24 | file[at + 9] << 16 | file[at + 10] << 8 | file[at + 11];
					png.Height = file[at + 12] << 24 | file[at + 13] << 16 | file[at + 14] << 8 | file[at + 15];
					Assert.Equal(8, file[at + 16]);
					Assert.Equal(6, file[at + 17]);
				}
				else if (type == "IDAT")
					data.Write(file, at + 8, length);
				at += 12 + length;
			}
			data.Position = 0;
			var raw = new MemoryStream();
			using (var z = new ZLibStream(data, CompressionMode.Decompress))
				z.CopyTo(raw);
			byte[] filtered = raw.ToArray();
			int stride = png.Width * 4;
			png.pixels = new byte[stride * png.Height];
			for (int y = 0; y < png.Height; y++)
			{
				int filter = filtered[y * (stride + 1)];
				for (int x = 0; x < stride; x++)
				{
					int value = filtered[y * (stride + 1) + 1 + x];
					int a = x >= 4 ? png.pixels[y * stride + x - 4] : 0;
					int b = y > 0 ? png.pixels[(y - 1) * stride + x] : 0;
					int c = x >= 4 && y > 0 ? png.pixels[(y - 1) * stride + x - 4] : 0;
					int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
					int predictor = filter switch
					{
						1 => a,
						2 => b,
						3 => (a + b) / 2,
						4 => pa <= pb && pa <= pc ? a : pb <= pc ? b : c,
						_ => 0,
					};
					png.pixels[y * stride + x] = (byte)(value + predictor);
				}
			}
			return png;
		}

		public bool Any(int left, int top, int width, int height, Func<int, int, int, bool> test)
		{
			for (int y = top; y < top + height; y++)
				for (int x = left; x < left + width; x++)
				{
					int at = (y * Width + x) * 4;
					if (test(pixels[at], pixels[at + 1], pixels[at + 2]))
						return true;
				}
			return false;
		}
	}
}
